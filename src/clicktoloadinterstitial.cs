/*
 * At Start, subscribes to the interstitial's OnAdOpened event so that a long toast appears when
 * the ad opens, and clicking the collider shows the interstitial immediately.
 */
using UnityEngine;

public class clicktoloadinterstitial : MonoBehaviour {

	// Use this for initialization
	void Start () {
        AdmobVNTIS_Interstitial admobInterstitial = AdmobVNTIS_Interstitial._get();
        // If no instance exists at Start, the subscription is skipped and opening the ad shows no
        // toast.
        if (admobInterstitial != null)
        {
            admobInterstitial.OnAdOpened += callThisMethodWhenAdOpened;
        }
	}
	void OnMouseDown(){
        AdmobVNTIS_Interstitial._showInterstitialImmediately();
	}
    void callThisMethodWhenAdOpened()
    {
        Toast.showText("this text show when AdOpened", Toast.LENGTH_LONG);
    }
}
