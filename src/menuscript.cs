/*
 * Draws a full-screen menu texture with five unlabeled buttons, each taking its look from a
 * guiSkin custom style and placed by screen fractions. The small left button styled
 * customStyles[0] sets exit. Nothing here clears exit again, so from then on every OnGUI call also
 * draws the exit texture with two more buttons.
 */
using UnityEngine;

public class menuscript : MonoBehaviour {
	public GUISkin guiSkin;
	public bool exit;
	public Texture menuDialogue;
	public Texture exitDialogue;

	void OnGUI () {
		GUI.DrawTexture(new Rect((Screen.width*0),(Screen.height*0),Screen.width,Screen.height), menuDialogue);
		if (GUI.Button (new Rect (Screen.width * 0.825f, Screen.height * 0.01f, Screen.width * 0.125f, Screen.height * 0.2f),string.Empty,guiSkin.customStyles[5])) {
			
		}

		if (GUI.Button (new Rect (Screen.width * 0.825f, Screen.height * 0.225f, Screen.width * 0.125f, Screen.height * 0.2f),string.Empty,guiSkin.customStyles[2])) {

		}

		if (GUI.Button (new Rect (Screen.width * 0.825f, Screen.height * 0.45f, Screen.width * 0.125f, Screen.height * 0.2f),string.Empty,guiSkin.customStyles[3])) {

		}

		if (GUI.Button (new Rect (Screen.width * 0.04f, Screen.height * 0.03f, Screen.width * 0.075f, Screen.height * 0.1f),string.Empty,guiSkin.customStyles[4])) {
			
			
		}

		if (GUI.Button (new Rect (Screen.width * 0.04f, Screen.height * 0.2f, Screen.width * 0.075f, Screen.height * 0.1f),string.Empty,guiSkin.customStyles[0])) {


			exit = true;
		}
		
		// This block comes after the menu buttons, and IMGUI stacks later draws on top, so the
		// exit texture covers the menu.
		if (exit) {
			GUI.DrawTexture(new Rect((Screen.width*0),(Screen.height*0),Screen.width,Screen.height), exitDialogue);
			if (GUI.Button (new Rect (Screen.width * 0.625f, Screen.height * 0.45f, Screen.width * 0.125f, Screen.height * 0.2f),string.Empty,guiSkin.customStyles[6])) {
				
			}
			if (GUI.Button (new Rect (Screen.width * 0.825f, Screen.height * 0.45f, Screen.width * 0.125f, Screen.height * 0.2f),string.Empty,guiSkin.customStyles[7])) {
			
			}

		}
		
		
		
		
		
	}
}
