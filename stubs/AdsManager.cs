// A plain stand-in for the Heyzap ad service, not rebuilt here.
using UnityEngine;

public class AdsManager
{
    public static AdsManager Instance = new();
    public int adsShown;
    public void ShowHeyzappadd() { adsShown++; Debug.Log("Interstitial ad shown"); }
}
