// Stand-in for the ad plug-in's interstitial: no ad is fetched; it prints that one would show.
using System;
using UnityEngine;

public class AdmobVNTIS_Interstitial : MonoBehaviour
{
    public void showInterstitialImmediately()
    {
        Console.WriteLine("interstitial: an ad would show here");
    }
}
