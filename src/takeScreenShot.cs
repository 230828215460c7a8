using UnityEngine;

public class takeScreenShot : MonoBehaviour {
	string resolution;
	void Start () {
	}
	
	void Update () {
		// Check for KeyCode G
		if (Input.GetKeyDown(KeyCode.G)) {
			// Switches to 640x1136 windowed before capture; the factor 2 then saves the file at
			// twice that size.
			Screen.SetResolution (640, 1136, false);// When screen modified
			resolution = "" + Screen.width + "X" + Screen.height; // gets resolution
			Application.CaptureScreenshot("ScreenShot-" + resolution + "-" + PlayerPrefs.GetInt("number", 0) + ".png", 2); // takes the screesnhot
			// The running "number" in PlayerPrefs keeps filenames unique across sessions.
			PlayerPrefs.SetInt("number", PlayerPrefs.GetInt("number", 0) + 1); // sets a new player preferences int for "number"
		}
	}
	}
