/*
 * Draws a More button on every pass; once it is clicked, moreapps stays true and a full-screen
 * background is drawn with three buttons, Hunting, Parking and Shooting, each of which sets its
 * own flag. The More button is drawn before the background, so the background covers it after the
 * first click.
 */
using UnityEngine;

public class MoreButton : MonoBehaviour {
	public Texture Background;
	bool moreapps ;
	bool hunting;
	bool parking; 
	bool shooting; 


	void Start (){
	
	}
	
	
	
	
	void OnGUI ()
	{
		if (GUI.Button (new Rect (Screen.width * 0.3f, Screen.height * 0.3f, Screen.width * 0.3f, Screen.height * 0.1f) , "More"))
		{
			moreapps = true;
		}
		
		if (moreapps == true)
		{
			GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), Background);
			if (GUI.Button (new Rect (0f, 0f, Screen.width * 0.35f, Screen.height * 0.1f) , "Hunting"))
			{
				hunting = true;
			}
			
			if (GUI.Button (new Rect (Screen.width * 0.35f, 0f, Screen.width * 0.35f, Screen.height * 0.1f) , "Parking"))
			{
				parking = true;
			}
			
			if (GUI.Button (new Rect (Screen.width * 0.7f, 0f, Screen.width * 0.35f, Screen.height * 0.1f) , "Shooting"))
			{
				shooting = true;
			}
			
			
			if (hunting == true)
			{
				GUI.DragWindow ();
			}
			
			
		}
		
	}	
}
