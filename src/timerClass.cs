using UnityEngine;
[RequireComponent (typeof (AudioSource))]


public class timerClass : MonoBehaviour {


	public GUISkin guiskin;
	
	/// <summary>
	/// Static, so every timerClass in the scene counts down one shared value; each Start overwrites
	/// it with its own timer.
	/// </summary>
	public static float myTimer  ;
	
	public float timer;



	
	public Texture timerframe;
	
	public bool isGameOver ;
	
	public string textTime;
	
	private int minutes;
	
	private int seconds;
	
	private int fraction;
	
	private bool isInMyTimer;

	
	
	void Start () 
	{
		
		minutes = 0;
		
		seconds = 0;
		
		fraction = 0;
		
		myTimer = timer;
		
	}
	
	
	
	void Update () 
	{
	
		
		// The countdown will start now:
		
		myTimer -= Time.deltaTime;
		
		isInMyTimer = true;
		
		minutes = (int)myTimer / 60;  //Divide the timer by sixty to get the minutes.
		
		seconds = (int)myTimer % 60;//Use the euclidean division for the seconds.
		
		
		
		if (myTimer>=0)
		{
			
		}
		
		// The value is clamped at zero and isGameOver stays set, so the clock then reads 00:00.
		if (myTimer<=0)
		{
			
			isGameOver = true;
			myTimer = 0f;

		}
		
	}
	
	
	
	void OnGUI()	
	{
			
		GUI.DrawTexture(new Rect(Screen.width*0.85f,Screen.height*0.1f,Screen.width*0.145f,Screen.height*0.08f), timerframe);
			
		textTime = minutes.ToString("00") + ":" + seconds.ToString("00");
		
		if (isInMyTimer) 
		{
			
		}
		
	}
	
}
