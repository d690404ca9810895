/*
 * Checks the mine through the Level base class, so the new instance xUnit makes for each test
 * builds a fresh scene. Static state is shared between tests: the constructor resets only time
 * scale and volume, so the ad count is reset by hand.
 */
using UnityEngine;
using Xunit;

public class MineBombTests : Level
{
    [Fact]
    public void LightBlinks()
    {
        Assert.False(mine._light.activeSelf);
        Time.Step(1.25f);
        Assert.True(mine._light.activeSelf);
        // Off again 1.5 s after turning on, whatever Time.time was at the start.
        Time.Step(1.5f);
        Assert.False(mine._light.activeSelf);
    }

    [Fact]
    public void OnlyTheCarSetsOffTheMine()
    {
        AdsManager.Instance.adsShown = 0;
        Play();
        Assert.Equal((false, false, true, 1, new Vector3(0, 600000, 0), new Vector3(1, 0, 1), new Vector3(1, 0, 1)),
            (mine.GetComponent<BoxCollider>().enabled, mine.GetComponent<MeshRenderer>().enabled, car.GetComponent<AudioSource>().enabled, AdsManager.Instance.adsShown, car.getRigidBody().force, car.getRigidBody().forcePoint, GameObject.Find("Blast(Clone)").position));
    }

    [Fact]
    public void LevelFailsAfterFiveRealSeconds()
    {
        Hit(car.gameObject, default);
        // Still hidden 4.5 s after the car hits, but shown once 1 s more has passed.
        Time.Step(4.5f);
        Assert.False(mine._levelFailPanel.activeSelf);
        Time.Step(1);
        Assert.Equal((true, false, 0f, 0f), (mine._levelFailPanel.activeSelf, mine._buttonHandler._buttons.Any(b => b.activeSelf), Time.timeScale, AudioListener.volume));
    }
}
