// Stand-ins for the outside plug-ins that the scripts call: the vehicle controller and the ad
// plug-ins. No car is driven and no ad network is reached here; each prints what it is asked to do.
using System;
using UnityEngine;

/// <summary>The vehicle controller: only its engine and skid sounds are used by the scripts.</summary>
public class RCCCarControllerV2 : MonoBehaviour {
	public AudioSource engineSound;
	public AudioSource skidSound;

	void Awake () {
		engineSound = gameObject.AddComponent<AudioSource>();
		skidSound = gameObject.AddComponent<AudioSource>();
	}
}

public class AdmobMIRETRA_Interstitial : MonoBehaviour {
	public void showInterstitial () {
		print("AdmobMIRETRA_Interstitial: interstitial shown");
	}
}

public class Unity_Add : MonoBehaviour {
	public void ShowUnityAdd () {
		print("Unity_Add: Unity ad shown");
	}
}

/// <summary>The banner plug-in; _get finds the banner object in the scene, else null.</summary>
public class AdmobVNTIS : MonoBehaviour {
	public enum Rules {
		ALIGN_PARENT_LEFT,
		ALIGN_PARENT_BOTTOM,
		CENTER_VERTICAL
	}

	public static AdmobVNTIS _get () {
		return FindObjectOfType<AdmobVNTIS>();
	}

	public static void _showBanner () {
		print("AdmobVNTIS: banner shown");
	}

	public static void _hideBanner () {
		print("AdmobVNTIS: banner hidden");
	}

	public void setMargins (float horizontal, float vertical) {
		print("AdmobVNTIS: margins " + horizontal + ", " + vertical);
	}

	public void setRules (Rules[] rules, int count) {
		print("AdmobVNTIS: rules " + string.Join(", ", rules) + " (count " + count + ")");
	}
}

/// <summary>The interstitial plug-in; showing it raises OnAdOpened on the object in the scene.</summary>
public class AdmobVNTIS_Interstitial : MonoBehaviour {
	public event Action OnAdOpened;

	public static AdmobVNTIS_Interstitial _get () {
		return FindObjectOfType<AdmobVNTIS_Interstitial>();
	}

	public static void _showInterstitialImmediately () {
		print("AdmobVNTIS_Interstitial: interstitial shown");
		AdmobVNTIS_Interstitial admobInterstitial = _get();
		if (admobInterstitial != null && admobInterstitial.OnAdOpened != null) admobInterstitial.OnAdOpened();
	}
}
