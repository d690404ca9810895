/*
 * Builds one scene in code, a mine and a car with the objects and components the mine's script
 * reads, then drives it by stepping time and sending collisions to the mine, printing the state
 * after each step. The constructor resets the static time scale and volume before sending Start,
 * so each new Level, including every test instance, begins from those settings.
 */
using UnityEngine;

// The start: plays the engine's part for one scene built in code.
public class Level
{
    public MineBomb mine = new GameObject("Mine").AddComponent<MineBomb>();
    public VehicleController car = new GameObject("Car").AddComponent<VehicleController>();

    public Level()
    {
        Time.timeScale = AudioListener.volume = 1f;
        mine.gameObject.AddComponent<MeshRenderer>();
        mine.gameObject.AddComponent<BoxCollider>();
        mine._light = new("Light");
        mine._blastEffect = new("Blast");
        mine._levelFailPanel = new("Panel") { activeSelf = false };
        mine._buttonHandler = new GameObject("Buttons").AddComponent<HandlingButtons>();
        mine._buttonHandler._buttons = [new("Gas"), new("Brake")];
        car.gameObject.AddComponent<Rigidbody>();
        car.gameObject.AddComponent<AudioSource>().enabled = false;
        // Sent last, since SendMessage calls Start at once and every reference set above must
        // already be in place.
        mine.gameObject.SendMessage("Start");
    }

    public void Hit(GameObject other, Vector3 point) => mine.gameObject.SendMessage("OnCollisionEnter", new Collision(other, [new(point)]));

    public static void Main() => new Level().Play();

    public void Play()
    {
        void Print(string step) => Console.WriteLine(step + ": " + new { light = mine._light.activeSelf, mineShown = mine.GetComponent<MeshRenderer>().enabled, car.getRigidBody().force, blast = GameObject.Find("Blast(Clone)")?.position, Time.timeScale, failPanel = mine._levelFailPanel.activeSelf, buttonsShown = mine._buttonHandler._buttons[0].activeSelf, AudioListener.volume });
        Time.Step(1.25f);
        Print("1.25 s");
        Hit(new GameObject("Rock"), default);
        Print("Rock hits");
        // The rock at the origin and then the car at (1, 0, 1) both hit the mine; the test expects
        // only the car's hit to set it off.
        Hit(car.gameObject, new(1, 0, 1));
        Print("Car hits");
        Time.Step(5.5f);
        Print("5.5 s on");
    }
}
