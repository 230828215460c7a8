/*
 * Runs one level's countdown, its finish and failure checks, and the IMGUI overlays for the
 * player's car. Start picks the starting seconds from the scene index, and Update counts them down
 * in scaled time until finished is set. Reaching a lvlclr trigger schedules Delay, and hitting
 * starting fences schedules Fail. Both, like a timer at zero, only set flags, and OnGUI reads
 * those flags on every call to choose the cleared, failed, pause or HUD screen and its
 * scene-loading buttons.
 */
using UnityEngine;

public class GameGraphics : MonoBehaviour {
	public GUISkin guiSkin;
	bool pause;
	public Texture PauseDialogue;
	public Texture Pausedia;
	public float timer;
	private int minutes;
	private int seconds;
	private int fraction;
	public string textTime;
	private bool isInMyTimer;
	public Texture timerframe;
	public AdmobMIRETRA_Interstitial x;
	public Unity_Add y;
	bool showHud;
	public Texture clearedDialogue;
	public RCCCarControllerV2 car;
	public bool failed;
	public bool cleared;
	public Texture failedDialogue;
	bool pauseAd;
	/// <summary>
	/// These are once-only guards: OnGUI runs several times per frame, so each ad call is made only
	/// while its flag is true, and the flag is then cleared. pauseAd is set again by every pause
	/// press.
	/// </summary>
	bool clearAd=true;
	bool failAd = true;
	/// <summary>
	/// Set on reaching lvlclr; it stops Update's countdown, so the shown time freezes.
	/// </summary>
	bool finished;
	void Start () {
		failed = false;
		cleared = false;
		car.enabled = true;
		showHud = true;
		// Time.timeScale carries over between scenes, and each screen that loads a scene has set
		// it to 0 first, so it is restored here.
		Time.timeScale = 1;
		minutes = 0;
		seconds = 0;
		fraction = 0;
		// Scenes 1 to 10 each get a starting time in seconds, and any other index keeps the
		// inspector value; level 6 starts at 95, shown as 01:35.
		if (Application.loadedLevel == 1) {
			timer = 55f;
		}
		
		if (Application.loadedLevel == 2) {
			timer = 65f;
		}
		
		if (Application.loadedLevel == 3) {
			timer = 65f;
		}
		
		if (Application.loadedLevel == 4) {
			timer = 60f;
		}
		
		if (Application.loadedLevel == 5) {
			timer = 70f;
		}
		
		if (Application.loadedLevel == 6) {
			timer = 95f;
		}
		
		if (Application.loadedLevel == 7) {
			timer = 80f;
		}
		
		if (Application.loadedLevel == 8) {
			timer = 95f;
		}

		if (Application.loadedLevel == 9) {
			timer = 95f;
		}

		if (Application.loadedLevel == 10) {
			timer = 55f;
		}


	}
	
	/// <summary>
	/// Time.deltaTime is 0 while timeScale is 0, so the pause, cleared and failed screens also stop
	/// the clock.
	/// </summary>
	void Update () {
		// The countdown will start now, and stops once the finish is reached:
		if (!finished) timer-=Time.deltaTime;
		isInMyTimer = true;
		// The cast applies before the division, so 65.7 becomes 65, which gives minutes 1 and
		// seconds 5, drawn as 01:05.
		minutes = (int)timer / 60;  //Divide the timer by sixty to get the minutes.
		seconds = (int)timer % 60;//Use the euclidean division for the seconds.

	}
	void OnTriggerEnter( Collider Col )
	{
		// Saving the cleared level and stopping the clock happen at once, but the cleared screen
		// waits two seconds through Delay.
		if (Col.gameObject.tag == "lvlclr" && Col.gameObject.tag != "starting fences")
		{
			finished = true;
			// Invoke counts scaled time, so a pause within these two seconds holds Delay back
			// until play resumes.
			Invoke("Delay" , 2f);
			print ("ajaaaaaaaa");
		
		
		
			if (Application.loadedLevel == 1){
				PlayerPrefs.SetInt("Level1", 1);
			}
			
			if (Application.loadedLevel == 2){
				PlayerPrefs.SetInt("Level2", 1);
			}
			
			if (Application.loadedLevel == 3){
				PlayerPrefs.SetInt("Level3", 1);
			}
			
			if (Application.loadedLevel == 4){
				PlayerPrefs.SetInt("Level4", 1);
			}
			
			if (Application.loadedLevel == 5){
				PlayerPrefs.SetInt("Level5", 1);
			}
			
			if (Application.loadedLevel == 6){
				PlayerPrefs.SetInt("Level6", 1);
			}
			
			if (Application.loadedLevel == 7){
				PlayerPrefs.SetInt("Level7", 1);
			}
			
			if (Application.loadedLevel == 8){
				PlayerPrefs.SetInt("Level8", 1);
			}

			if (Application.loadedLevel == 9){
				PlayerPrefs.SetInt("Level9", 1);
			}
		}
	}	
	/// <summary>
	/// Runs two seconds after the finish: it raises the cleared screen, makes the y call once per
	/// scene, freezes time and disables the car.
	/// </summary>
	void Delay()
	{
		cleared = true;
		if (clearAd) {
			y.ShowUnityAdd ();
			clearAd=false;
		}
		Time.timeScale = 0f;
		car.enabled = false;
	}
	
	void Fail()
	{
		failed = true;
		Time.timeScale = 0f;
		car.enabled = false;
	}
	
	void OnCollisionEnter( Collision Col )
	{
		if (Col.gameObject.tag == "starting fences")
		{
			// Each fence hit schedules its own Fail; repeated calls only set the same flags again.
			Invoke("Fail" , 0.3f);
		}
	}
	
	
	
	void OnGUI () {
		if (cleared) {
			car.enabled=false;
			showHud=false;
			FindObjectOfType<RCCCarControllerV2>().engineSound.volume=0;
			FindObjectOfType<RCCCarControllerV2>().skidSound.volume=0;
			GUI.DrawTexture(new Rect((Screen.width*0),(Screen.height*0),Screen.width,Screen.height), clearedDialogue);
			// Positions and sizes are screen fractions: on 1920x1080 this button sits at x 1536, y
			// about 11, and is 240 by 216 pixels. It loads the next scene index.
			if (GUI.Button (new Rect (Screen.width * 0.8f, Screen.height * 0.01f, Screen.width * 0.125f, Screen.height * 0.2f),string.Empty,guiSkin.customStyles[19])) {
				
				Application.LoadLevel (Application.loadedLevel+1);
				
			}
			
			if (GUI.Button (new Rect (Screen.width * 0.8f, Screen.height * 0.25f, Screen.width * 0.125f, Screen.height * 0.2f),string.Empty,guiSkin.customStyles[20])) {
				
				Application.LoadLevel (Application.loadedLevel);
				
			}
			
			if (GUI.Button (new Rect (Screen.width * 0.8f, Screen.height * 0.5f, Screen.width * 0.125f, Screen.height * 0.2f),string.Empty,guiSkin.customStyles[22])) {
				
				Application.LoadLevel (0);
				
			}

		}
		
		// failed is also set by the timer check further down, which runs after this block, so the
		// failed screen then first appears on the next OnGUI call.
		if (failed) {
			if (failAd) {
				x.showInterstitial();
				failAd=false;
			}
			car.enabled=false;
			showHud=false;
			Time.timeScale=0;
			FindObjectOfType<RCCCarControllerV2>().engineSound.volume=0;
			FindObjectOfType<RCCCarControllerV2>().skidSound.volume=0;
			car.enabled=false;
			GUI.DrawTexture(new Rect((Screen.width*0),(Screen.height*0),Screen.width,Screen.height), failedDialogue);
			if (GUI.Button (new Rect (Screen.width * 0.06f, Screen.height * 0.45f, Screen.width * 0.125f, Screen.height * 0.2f),string.Empty,guiSkin.customStyles[27])) {
				
				Application.LoadLevel (Application.loadedLevel);
				
			}
			
			if (GUI.Button (new Rect (Screen.width * 0.229f, Screen.height * 0.45f, Screen.width * 0.125f, Screen.height * 0.2f),string.Empty,guiSkin.customStyles[2])) {
				
				Application.LoadLevel (0);
				
			}
		}
		
		// showHud draws the in-play HUD; the cleared, failed and pause screens all clear it to hide
		// the pause button and clock.
		if (showHud) {
			
			// Pausing zeroes timeScale here; the pause block then hides the HUD and disables the
			// car until the customStyles[26] button restores them.
			if (GUI.Button (new Rect (Screen.width * 0.01f, Screen.height * 0.01f, Screen.width * 0.07f, Screen.height * 0.1f),string.Empty,guiSkin.customStyles[25])) {
				pause=true;
				pauseAd=true;
				Time.timeScale=0;
			}
			GUI.DrawTexture(new Rect(Screen.width*0.82f,Screen.height*0.01f,Screen.width*0.145f,Screen.height*0.08f), timerframe);
			textTime = minutes.ToString("00") + ":" + seconds.ToString("00");
			// isInMyTimer is set only by Update, so the clock label waits for the first Update.
			if (isInMyTimer) 
			{
				GUI.Label(new Rect(Screen.width*0.85f,Screen.height*0.031f,Screen.width*0.2f,Screen.height*0.4f),textTime , guiSkin.customStyles[29]);
			}
		
		}
		
		// A finished level stops the countdown, so only an unfinished run can reach zero and fail
		// here.
		if (timer<=0) {
			showHud=false;
			failed=true;
		}
		

		if (pause) {
			if(pauseAd)
			{
				x.showInterstitial();
				pauseAd=false;
			}
			GUI.DrawTexture(new Rect((Screen.width*0),(Screen.height*0),Screen.width,Screen.height), Pausedia);
			FindObjectOfType<RCCCarControllerV2>().engineSound.volume=0;
			FindObjectOfType<RCCCarControllerV2>().skidSound.volume=0;
			car.enabled=false;
			showHud=false;
			if (GUI.Button (new Rect (Screen.width * 0.825f, Screen.height * 0.01f, Screen.width * 0.125f, Screen.height * 0.2f),string.Empty,guiSkin.customStyles[26])) {
				pause=false;
				showHud=true;
				Time.timeScale=1;
				car.enabled=true;
			}
			
			if (GUI.Button (new Rect (Screen.width * 0.825f, Screen.height * 0.23f, Screen.width * 0.125f, Screen.height * 0.2f),string.Empty,guiSkin.customStyles[27])) {
				
				Application.LoadLevel (Application.loadedLevel);
				
			}

			if (GUI.Button (new Rect (Screen.width * 0.825f, Screen.height * 0.45f, Screen.width * 0.125f, Screen.height * 0.2f),string.Empty,guiSkin.customStyles[28])) {
				
				Application.LoadLevel (0);
				
			}
		}
		
	}
}
