using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// This class handles the behavior of mine bombs in the game.
/// It blinks the bomb's light, plays a blast effect and force on contact with a vehicle,
/// then delays the game over state and shows an ad.
/// </summary>
public class MineBomb : MonoBehaviour
{
    /// <summary>
    /// Reference to the bomb's blinking light GameObject.
    /// </summary>
    public GameObject _light;

    /// <summary>
    /// Blast effect prefab instantiated on collision.
    /// </summary>
    public GameObject _blastEffect;

    /// <summary>
    /// Game over panel GameObject.
    /// </summary>
    public GameObject _levelFailPanel;

    /// <summary>
    /// Reference to the HandlingButtons script to hide UI buttons.
    /// </summary>
    public HandlingButtons _buttonHandler;

    /// <summary>
    /// Starts the blinking coroutine.
    /// </summary>
    void Start()
    {
        StartCoroutine(blinking());
    }

    /// <summary>
    /// Called every frame; currently empty.
    /// </summary>
    void Update()
    {
    }

    /// <summary>
    /// Coroutine to toggle the bomb's light on and off repeatedly.
    /// </summary>
    /// <returns>IEnumerator for coroutine execution.</returns>
    private IEnumerator blinking()
    {
        // The loop only ends when the object is disabled or destroyed, giving two-second on/off
        // cycles.
        while (true)
        {
            _light.SetActive(false);
            yield return new WaitForSeconds(1f);
            _light.SetActive(true);
            yield return new WaitForSeconds(1f);
        }
    }

    /// <summary>
    /// Called when a collision is detected.
    /// If the collider has a VehicleController, apply force, play effects, and trigger time control.
    /// </summary>
    /// <param name="col">Collision data.</param>
    private void OnCollisionEnter(Collision col)
    {
        Debug.Log("On Collison Enter..!!");

        if (col.gameObject.GetComponent<VehicleController>())
        {
            // The renderer and collider are disabled instead of destroying the object, so this
            // component stays alive to run the time coroutine and the blinking loop.
            gameObject.GetComponent<MeshRenderer>().enabled = false;
            gameObject.GetComponent<BoxCollider>().enabled = false;

            // The force is applied at the contact point, so a hit away from the centre of mass
            // also spins the vehicle as it lifts.
            col.gameObject.GetComponent<VehicleController>().getRigidBody().AddForceAtPosition(new Vector3(0, 600000, 0), col.contacts[0].point);
            col.gameObject.GetComponent<AudioSource>().enabled = true;
            Instantiate(_blastEffect, col.contacts[0].point, Quaternion.identity);

            StartCoroutine(TimeController());
            AdsManager.Instance.ShowHeyzappadd();
        }
    }

    /// <summary>
    /// Coroutine to manage game over delay, UI changes and time scale.
    /// </summary>
    /// <returns>IEnumerator for coroutine execution.</returns>
    private IEnumerator TimeController()
    {
        // WaitForSeconds runs on scaled time, so at a scale of 0.2 the one-second wait lasts about
        // five real seconds.
        Time.timeScale = 0.2f;
        yield return new WaitForSeconds(1f);
        Time.timeScale = 0.8f;
        _levelFailPanel.SetActive(true);
        _buttonHandler.Hide();
        // A time scale of zero stops physics and scaled waits, which freezes the scene behind the
        // fail panel; the 0.8 set just above is overwritten in the same frame.
        Time.timeScale = 0f;
        AudioListener.volume = 0;
    }
}
