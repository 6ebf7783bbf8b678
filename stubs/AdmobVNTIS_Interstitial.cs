// Stand-in for the ad plug-in's interstitial: no ad is fetched; it prints that one would show.
using System;
using UnityEngine;

public class AdmobVNTIS_Interstitial : MonoBehaviour
{
    public int shown;

    public void showInterstitialImmediately()
    {
        shown++;
        Console.WriteLine("interstitial: an ad would show here");
    }
}
