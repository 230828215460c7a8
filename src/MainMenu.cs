/*
 * Draws the whole main menu with immediate-mode GUI on every OnGUI pass, and uses two flags to
 * pick what appears: levels switches from the title screen to the level map, and isQuit replaces
 * both with a quit confirmation. Start reads nine saved Level keys from PlayerPrefs, and each one
 * unlocks the next button on the map. Buttons load scenes by build index, toggle the global audio
 * volume, open external pages or quit. Every styled button indexes guiSkin.customStyles, so the
 * assigned skin needs at least 25 custom styles.
 */
using UnityEngine;

using UnityEngine.UI;



public class MainMenu : MonoBehaviour {
	
	[HideInInspector] public AudioSource music;

	public bool sound_disable = true;
	public bool music_disable = true;
	 /// <summary>
	 /// The toggle keeps sound1 and sound2 opposite: when sound1 is true the mute button is shown,
	 /// and when sound2 is true the unmute button is shown at the same rect.
	 /// </summary>
	 public bool sound1 = true;
	[HideInInspector] public Texture sound;
	[HideInInspector] public Texture music1;
	[HideInInspector] public Texture debutton;

	[HideInInspector] public Texture demusic;

	public GUISkin guiSkin;
	public bool issetting ;
	public Texture Name;
	public Texture Background;
	public Texture texQuit;
	bool levels;
	public Texture LevelBg;
	public Texture Levelz;
	public Texture LevelLabel;
	bool splash;
	public Texture splashImage;
	 
	public bool sound2;



	/// <summary>
	/// Each missionN holds the saved value of key LevelN, and only the value 1 unlocks the button
	/// for scene N+1.
	/// </summary>
	[HideInInspector] public int mission1 ;
	[HideInInspector] public int mission2 ;
	[HideInInspector] public int mission3 ;
	[HideInInspector] public int mission4 ;
	[HideInInspector] public int mission5 ;
	[HideInInspector] public int mission6 ;
	[HideInInspector] public int mission7 ;
	[HideInInspector] public int mission8 ;
	[HideInInspector] public int mission9 ;

	/// <summary>
	/// While true, the menu and level map are skipped and only the quit confirmation is drawn.
	/// </summary>
	public bool isQuit;
	void Awake (){
		
	}
	// Use this for initialization
	void Start () {


		// Time.timeScale persists across scene loads, so this resets it to normal speed if an
		// earlier scene changed it.
		Time.timeScale = 1;
		splash = true; 
		
		// GetInt returns 0 for a missing key, so on a fresh install every mission is 0 and every
		// button for scenes 2 to 10 appears locked.
		mission1 = PlayerPrefs.GetInt ("Level1");
		mission2 = PlayerPrefs.GetInt ("Level2");
		mission3 = PlayerPrefs.GetInt ("Level3");
		mission4 = PlayerPrefs.GetInt ("Level4");
		mission5 = PlayerPrefs.GetInt ("Level5");
		mission6 = PlayerPrefs.GetInt ("Level6");
		mission7 = PlayerPrefs.GetInt ("Level7");
		mission8 = PlayerPrefs.GetInt ("Level8");
		mission9 = PlayerPrefs.GetInt ("Level9");
	}
	
	// Update is called once per frame
	void Update (){
	}



	void delay (){
		splash = false;
	
	}
 
	void OnGUI ()
	{
		GUI.skin = guiSkin;
		if (isQuit == false)
		{



			// The level map is checked before the title screen, so when the back button clears
			// levels, the title screen is also drawn later in this same pass.
			if (levels == true){
				GUI.DrawTexture( new Rect (0,0,Screen.width,Screen.height), LevelBg);
				GUI.DrawTexture( new Rect (Screen.width * 0.04f ,Screen.height * 0.115f,Screen.width * 0.75f,Screen.height * 0.775f), Levelz);
				GUI.DrawTexture( new Rect (Screen.width * 0.04f ,Screen.height * 0.01f,Screen.width * 0.875f,Screen.height * 0.1f), LevelLabel);
			
			   // This is the back button: on a 1920x1080 screen its rect is x 1555, y 702, size
			   // 288 by 162.
			   if (GUI.Button (new Rect (Screen.width * 0.81f,Screen.height * 0.65f,Screen.width * 0.15f,Screen.height * 0.15f), "", guiSkin.customStyles[16]))
				{
					levels = false;
				}
			
			// The first level's button has no unlock check and always loads scene 1.
			if (GUI.Button (new Rect (Screen.width * 0.35f,Screen.height * 0.67f,Screen.width * 0.045f,Screen.height * 0.08f), "", guiSkin.customStyles[5]))
			{
				Application.LoadLevel(1);
				
			}
		
			
			// When unlocked, this is a clickable button with its own style that loads scene 2.
			// When locked, the same rect is drawn with style 15 and its result is ignored, so
			// clicks do nothing. The next eight blocks repeat this pattern for scenes 3 to 10.
			if (mission1 == 1) {
				if (GUI.Button (new Rect (Screen.width * 0.23f,Screen.height * 0.67f,Screen.width * 0.045f,Screen.height * 0.08f), "", guiSkin.customStyles[6]))
				{
					Application.LoadLevel(2);
				}
			} else {
				GUI.Button (new Rect (Screen.width * 0.23f,Screen.height * 0.67f,Screen.width * 0.045f,Screen.height * 0.08f), "", guiSkin.customStyles[15]);
			}
			if (mission2 == 1) {
				if (GUI.Button (new Rect (Screen.width * 0.098f,Screen.height * 0.37f,Screen.width * 0.04f,Screen.height * 0.08f), "", guiSkin.customStyles[7]))
				{
					Application.LoadLevel(3);
				}
			} else {
				GUI.Button (new Rect (Screen.width * 0.098f,Screen.height * 0.37f,Screen.width * 0.04f,Screen.height * 0.08f), "", guiSkin.customStyles[15]);
			}
			if (mission3 == 1) {
				if (GUI.Button (new Rect (Screen.width * 0.098f,Screen.height * 0.17f,Screen.width * 0.04f,Screen.height * 0.08f), "", guiSkin.customStyles[8]))
				{
					Application.LoadLevel(4);
				}
			} else {
				GUI.Button (new Rect (Screen.width * 0.098f,Screen.height * 0.17f,Screen.width * 0.04f,Screen.height * 0.08f), "", guiSkin.customStyles[15]);
			}
			if (mission4 == 1) {
				if (GUI.Button (new Rect (Screen.width * 0.27f,Screen.height * 0.47f,Screen.width * 0.04f,Screen.height * 0.08f), "", guiSkin.customStyles[9]))
				{
					Application.LoadLevel(5);
				}
			} else {
				GUI.Button (new Rect (Screen.width * 0.27f,Screen.height * 0.47f,Screen.width * 0.04f,Screen.height * 0.08f), "", guiSkin.customStyles[15]);
			}
			if (mission5 == 1) {
				if (GUI.Button (new Rect (Screen.width * 0.48f,Screen.height * 0.445f,Screen.width * 0.04f,Screen.height * 0.08f), "", guiSkin.customStyles[10]))
				{
					Application.LoadLevel(6);
				}
			} else {
				GUI.Button (new Rect (Screen.width * 0.48f,Screen.height * 0.445f,Screen.width * 0.04f,Screen.height * 0.08f), "", guiSkin.customStyles[15]);
			}
			if (mission6 == 1) {
				if (GUI.Button (new Rect (Screen.width * 0.273f,Screen.height * 0.245f,Screen.width * 0.04f,Screen.height * 0.08f), "", guiSkin.customStyles[17]))
				{
					Application.LoadLevel(7);
				}
			} else {
				GUI.Button (new Rect (Screen.width * 0.273f,Screen.height * 0.245f,Screen.width * 0.04f,Screen.height * 0.08f), "", guiSkin.customStyles[15]);
			}
			if (mission7 == 1) {
				if (GUI.Button (new Rect (Screen.width * 0.58f,Screen.height * 0.245f,Screen.width * 0.04f,Screen.height * 0.08f), "", guiSkin.customStyles[18]))
				{
					Application.LoadLevel(8);
				}
			} else {
				GUI.Button (new Rect (Screen.width * 0.58f,Screen.height * 0.245f,Screen.width * 0.04f,Screen.height * 0.08f), "", guiSkin.customStyles[15]);
			}
			
			
			
			
			
			if (mission8 == 1) {
				if (GUI.Button (new Rect (Screen.width * 0.63f,Screen.height * 0.745f,Screen.width * 0.04f,Screen.height * 0.08f), "", guiSkin.customStyles[13]))
				{
					Application.LoadLevel(9);
				}
			} else {
				GUI.Button (new Rect (Screen.width * 0.63f,Screen.height * 0.745f,Screen.width * 0.04f,Screen.height * 0.08f), "", guiSkin.customStyles[15]);
			}
			if (mission9 == 1) {
				if (GUI.Button (new Rect (Screen.width * 0.7f,Screen.height * 0.445f,Screen.width * 0.04f,Screen.height * 0.08f), "", guiSkin.customStyles[14]))
				{
					Application.LoadLevel(10);
				}
			} else {
				GUI.Button (new Rect (Screen.width * 0.7f,Screen.height * 0.445f,Screen.width * 0.04f,Screen.height * 0.08f), "", guiSkin.customStyles[15]);
			}
			}


		
			
			
			if(levels == false){
			
			
			// The background is drawn first so that the title texture and the buttons drawn after
			// it appear on top.
			GUI.DrawTexture( new Rect (0f, 0f , Screen.width , Screen.height), Background);

			GUI.DrawTexture( new Rect (Screen.width * 0.05f ,Screen.height * 0.1f,Screen.width * 0.375f,Screen.height * 0.375f), Name);
			
			
			
			if (sound1){
					
					// Setting AudioListener.volume to 0 silences all audio in the game, not only
					// this object's music source.
					if (GUI.Button (new Rect (Screen.width * 0.025f,Screen.height * 0.01f,Screen.width * 0.06f,Screen.height * 0.088f),sound, guiSkin.customStyles[12])){
						sound2 = true;
						sound1 = false;
						AudioListener.volume = 0;
					}
				}
				
				if (sound2){
					// Unmuting always sets the volume to 1, whatever the listener volume was
					// before muting.
					if (GUI.Button (new Rect (Screen.width * 0.025f,Screen.height * 0.01f,Screen.width * 0.06f,Screen.height * 0.088f),debutton, guiSkin.customStyles[11])){
						sound1 = true;
						sound2 = false;
						AudioListener.volume = 1;
					}
				}
			
			if (GUI.Button (new Rect (Screen.width * 0.83f,Screen.height * 0.05f,Screen.width * 0.11f,Screen.height * 0.175f), "", guiSkin.customStyles[1]))
			{
				// The level map appears from the next OnGUI pass, because its check has already
				// run in this one; Load also starts the handheld spinner.
				levels = true ; 
				Load ();
			}
			
			
			if (GUI.Button (new Rect (Screen.width * 0.83f,Screen.height * 0.25f,Screen.width * 0.11f,Screen.height * 0.175f), "", guiSkin.customStyles[3]))
			{
				// Opens an external share page through the device's URL handler.
				Application.OpenURL("http://www.facebook.com/sharer.php?u='https://play.google.com/store/apps/details?id=com.example.farm.parking.tractor.driving3D");
			}
			
			if (GUI.Button (new Rect (Screen.width * 0.83f, Screen.height * 0.45f , Screen.width * 0.11f,Screen.height * 0.175f), "", guiSkin.customStyles[4] ))
			{
				Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleStudio&hl=en");
			}

			if (GUI.Button(new Rect (Screen.width * 0.01f ,Screen.height * 0.15f,Screen.width * 0.07f,Screen.height * 0.12f), "", guiSkin.customStyles[0]))
			{
				// The quit check comes after this block, so the confirmation is drawn over the
				// menu in this same pass.
				isQuit = true;
			}
			
		}}
			
			
			
			if (isQuit == true)
			{
			
			GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), texQuit);
			if (GUI.Button (new Rect (Screen.width*0.52f , Screen.height * 0.52f, Screen.width*0.125f, Screen.height*0.18f),"" , guiSkin.customStyles[23])){
				// Application.Quit closes the player and has no effect in the editor.
				Application.Quit();
				
				
			}
			if (GUI.Button (new Rect (Screen.width*0.7f, Screen.height * 0.52f, Screen.width *0.125f, Screen.height*0.18f), "", guiSkin.customStyles[24])){
				// The menu is drawn again from the next pass.
				isQuit = false;
				
				
			}
			
			Debug.Log("Yes button clicked");
			return;
		}
	}
	void Load ()
	{	
		// The style is set before starting so that the following start uses the large Android
		// spinner.
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator ();
	}
	
	
	
}
