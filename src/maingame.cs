/*
 * Runs one level scene. Awake reads saved settings from PlayerPrefs, and each frame this object is
 * rotated from touch or mouse input by the chosen control scheme while the brick count and lives
 * are watched to end the level. Update sets the pause, slow-down and end flags, and OnGUI reads
 * them to draw the HUD, the pause and settings menus, and the win or game-over screens.
 * Time.timeScale carries the state between them: k is the normal scale, 0 freezes play behind any
 * menu, and resuming restores k. Settings changes write PlayerPrefs and then call ControlChange so
 * rotation picks them up without a reload.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class maingame : MonoBehaviour
{
	/// <summary>
	/// While true, Update holds play at 0.7 time scale and OnGUI shows the remaining whole units of
	/// timelapsetime.
	/// </summary>
	public bool 			timelapse;
	float 					timelapsetime = 8;
	
	/// <summary>
	/// Index 0 plays on a win, 1 on game over and 2 on pausing, so at least three clips are needed.
	/// </summary>
	public AudioClip[]		sounds;
	bool 					once = true;
	
	/// <summary>
	/// When this reaches 1, wintimer starts draining, and at 0 or below Update declares the level
	/// won.
	/// </summary>
	public int 				bricks;
	public Texture2D 		play,exit,ads,settings,swipe,buttons,back,sound,nosound,arrow;
	
	public bool 			win;
	/// <summary>
	/// scrwidth and scrheight are sixths of the screen, taken by integer division before becoming
	/// floats (1080 / 6 = 180), and every GUI rect is a multiple of them; k is the normal time
	/// scale that every resume restores.
	/// </summary>
	float 					scrwidth,scrheight,k;
	/// <summary>
	/// set means the settings page is open inside the pause menu, which changes what Escape does.
	/// </summary>
	bool 					set,pause,gameover;
	Vector3 				mouseLastFramePosition; 
	/// <summary>
	/// Scaled seconds allowed once only one brick remains, after which bricks is forced to 0.
	/// </summary>
	float 					wintimer = 20;
	public GUISkin 			skin;
	public Texture2D 		heart,paused;
	string[] 				toolbarStrings = {"SLOW","MEDIUM","HIGH"};
	string[] 				toolbarStrings2 = {"SWIPE","BUTTONS","TOUCH"};
	/// <summary>
	/// send makes the win or game-over effects run once; the two drag flags belong to the left and
	/// right strips of control scheme 2.
	/// </summary>
	bool 					send,isDragging,isDraggingright;
	Vector3					screenPos;
	float 					angleOffset;
	/// <summary>
	/// Snapshot of the saved score at level start, so the win screen can show how much this level
	/// earned.
	/// </summary>
	public int 				score;
	
	/// <summary>
	/// kspeed starts at 140 and keeps that value if "sence" holds anything but -1, 0 or 1; control
	/// picks the rotation scheme 0, 1 or 2.
	/// </summary>
	int						kspeed=140,control;
	
	/// <summary>
	/// Losing focus freezes play, but unlike Escape it leaves the camera music volume alone and
	/// plays no pause sound.
	/// </summary>
	void OnApplicationFocus( bool focusStatus ) {
		if (focusStatus == false) {
			pause = true;
			Time.timeScale=0;		
			
		}
	}
	/// <summary>
	/// Runs on each level load, so when "ads" is 0 lives become 4 at every level start, after the
	/// level "1" reset has set them to 3.
	/// </summary>
	void Awake ()
	{
		k=1;
		timelapse=false;
		PlayerPrefs.SetInt ("shar",0);
		scrwidth = Screen.width/6;
		scrheight = Screen.height/6;
		if(Application.loadedLevelName=="1"){
			PlayerPrefs.SetInt ("lives", 3);		
			PlayerPrefs.SetInt ("lastlevel",0);
			PlayerPrefs.SetInt ("watched",0);
		}
		if (PlayerPrefs.GetInt ("ads") == 0) {
			PlayerPrefs.SetInt ("lives", 4);
		}
		
		Time.timeScale=k;
		score=PlayerPrefs.GetInt("score");
		PlayerPrefs.SetInt ("shar",0);
		if (PlayerPrefs.GetInt ("sound") == 0) {
			AudioListener.volume=0;
		}
		else{
			AudioListener.volume=1;
		}
		
		// Every level starts with this object at 267 degrees about z before any input is read.
		transform.rotation=Quaternion.Euler(0,0,267);
		ControlChange ();
		// If ad setup throws, the exception is only logged, so the level still starts.
		try{
			if (Advertisement.isSupported)
			{
				
				Advertisement.Initialize("UNITY_ADS_GAME_ID",false);
			}
			else
			{
				
				Debug.Log("Platform not supported");
			}
		}
		catch{
			Debug.Log("NO ADS!!!");
		}
		

	}
	
	/// <summary>
	/// Raises the normal scale to 1.2; later resumes and the end of the slow-down return to 1.2
	/// rather than 1.
	/// </summary>
	public void SpeedUp ()
	{
		k = 1.2f;
		Time.timeScale=k;
	}
	
	/// <summary>
	/// Maps "sence" -1, 0 and 1 to 200, 240 and 280 degrees per second, which scheme 1 uses
	/// directly and scheme 2 uses as degrees per full screen height of swipe.
	/// </summary>
	void ControlChange ()
	{
		control = PlayerPrefs.GetInt ("controls");
		switch (PlayerPrefs.GetInt ("sence")) {
		case -1:
			kspeed= 200;
			break;
			case 0:
			kspeed= 240;
			break;
			case 1:
			kspeed= 280;			
			break;
			
		}
	}
	
	void Update ()
	{
		// Escape has three meanings: during play it pauses, paused without settings it resumes,
		// and with settings open it only closes settings.
		if (pause == false) {
			if (Input.GetKeyDown (KeyCode.Escape)) {
				pause=true;
				// Camera music is muted while paused and brought back to 0.34 on resume.
				Camera.main.gameObject.GetComponent<AudioSource> ().volume=0;				
				GetComponent<AudioSource> ().PlayOneShot (sounds [2]);
				Time.timeScale=0;
			}
		} else if (pause == true && set != true) {
			if (Input.GetKeyDown (KeyCode.Escape)) {
				this.pause = false;				
				this.GetComponent<AudioSource> ().Stop ();
				Camera.main.gameObject.GetComponent<AudioSource> ().volume=0.34f;
				Time.timeScale=k;
			}
		}
		else if (Input.GetKeyDown (KeyCode.Escape)) {
			this.set = false;
		}
		if (bricks == 1) {
		
			wintimer -= Time.deltaTime;
			if (wintimer < 0)
				bricks = 0;
		}
		if (pause == false) {
			//black hole//
			
			if(timelapse){
				// timelapsetime counts scaled time at 0.7, so 8 units last about 11.4 real
				// seconds. It ends at the normal time scale k.
				Time.timeScale=0.7f;
				timelapsetime-=Time.deltaTime;
				if(timelapsetime < 0)
				{
					Time.timeScale=k;
					timelapse=false;
					
				}
			}
			
			
			//rotation controls//
			if (Input.touchCount <= 1) {
			
			switch (control) {
				
				case 0:
				// toward uses the object's screen position from the last press and is recomputed
				// on a new press, so dragging measures the pointer angle around the object.
				var toward=Input.mousePosition-screenPos;
				if(Input.GetMouseButtonDown(0))
				{				
				screenPos = Camera.main.WorldToScreenPoint(transform.position);
				toward=Input.mousePosition-screenPos;
				// The offset keeps the object from snapping to the pointer: with the object's
				// right vector at 90 degrees and the press at 0 degrees, the offset is 90, so
				// moving the pointer to 30 degrees turns the object to 120.
				angleOffset = (Mathf.Atan2(transform.right.y, transform.right.x) - Mathf.Atan2(toward.y, toward.x)) * Mathf.Rad2Deg;
				}
				
				if(Input.GetMouseButton(0))
				{
					var angleup=Mathf.Atan2(toward.y,toward.x)*Mathf.Rad2Deg;					
					transform.eulerAngles=new Vector3(0,0,angleup+angleOffset);
				}
				break;
				
				case 1:
				
				
				if(Input.GetMouseButton(0))
				{ 
					// Holding in the right 30% of the screen turns one way and the left 30% the
					// other, while the middle 40% does nothing. Dividing by k cancels a sped-up
					// time scale: at kspeed 240, k 1 and 60 fps, each frame turns 4 degrees.
					if(Input.mousePosition.x>Screen.width*0.7f)
					{
					
						transform.Rotate(Vector3.forward*kspeed*(Time.deltaTime/k));
					
						
					}
				}
				
				if(Input.GetMouseButton(0))
				{ 
					if(Input.mousePosition.x<Screen.width*0.3f)
					{
						
						transform.Rotate(Vector3.forward*-kspeed*(Time.deltaTime/k));
						
						
					}
				}
				break;
				
				case 2:
				
				
				// A press in either outer strip starts a drag that lasts until release, even if
				// the pointer leaves the strip.
				if(Input.GetMouseButtonDown(0))
				{ 
					if(Input.mousePosition.x>Screen.width*0.7f)
					{
					
						
						mouseLastFramePosition = Camera.main.ScreenToViewportPoint(Input.mousePosition);
						isDraggingright=true;
						
					}
				}
				
				if(isDraggingright) {
						Vector3 deltaPos = Camera.main.ScreenToViewportPoint(Input.mousePosition) - mouseLastFramePosition;
						mouseLastFramePosition = Camera.main.ScreenToViewportPoint(Input.mousePosition);
						
						// Viewport y runs 0 to 1, so a swipe of the full screen height turns
						// kspeed degrees; this step ignores deltaTime, so the time scale has no
						// effect on it.
						transform.Rotate(Vector3.forward*deltaPos.y*kspeed);
					}

				
				
				
				if(Input.GetMouseButtonDown(0))
				{ 
					if(Input.mousePosition.x<Screen.width*0.3f)
					{
					
						mouseLastFramePosition = Camera.main.ScreenToViewportPoint(Input.mousePosition);
						isDragging=true;
						
						
					}
				}
				
				
				
				if (isDragging) {
						Vector3 deltaPos = Camera.main.ScreenToViewportPoint(Input.mousePosition) - mouseLastFramePosition;
						mouseLastFramePosition = Camera.main.ScreenToViewportPoint(Input.mousePosition);
						
						transform.Rotate(Vector3.forward*deltaPos.y*-kspeed);
					}
				
				if(Input.GetMouseButtonUp(0)){
					isDraggingright=false;
					isDragging=false;
				}
				break;
				
			}//stop switch
			
			
			}
			
		}// stop pause
		
		// Lives are read from PlayerPrefs, so whatever code lowers them to 0 triggers game over
		// here once, guarded by send.
		if (PlayerPrefs.GetInt ("lives") == 0 && send==false) {
			Camera.main.GetComponent<AudioSource>().Stop();
			send=true;
			
			GetComponent<AudioSource> ().PlayOneShot (sounds [1]);
			gameover = true;
			
		}
		
		if (bricks <= 0 && send==false) {
			// The record and leaderboard are updated only when this level's running score beats
			// the stored record.
			if (PlayerPrefs.GetInt ("score") > PlayerPrefs.GetInt ("record")) {
				PlayerPrefs.SetInt ("record", PlayerPrefs.GetInt ("score"));
				Social.ReportScore(PlayerPrefs.GetInt ("record"),"LEADERBOARD_ID",(bool success) => {});
			}
			send=true;
			win = true;
			GetComponent<AudioSource> ().PlayOneShot (sounds [0]);
			Camera.main.GetComponent<AudioSource> ().Stop ();		
			//leader//
			
			
			achscontrol ();
		}//stop bricks check
	}
	
	
	/// <summary>
	/// On a win, shows a video ad when the level index is 1 or divisible by 3 and "ads" is 1 (level
	/// 6 gets one, level 5 does not), then reports a full achievement for levels 5, 10 and so on up
	/// to 45.
	/// </summary>
	void achscontrol ()
	{
		///ADS///
		if (Application.loadedLevel % 3 == 0 || Application.loadedLevel == 1) {
			if ((PlayerPrefs.GetInt ("ads") == 1)&& Advertisement.IsReady("video"))
			{
					Advertisement.Show("video");
			}
		}
		
		
		//achis//
		switch (Application.loadedLevel) {
			case 5:
				Debug.Log("OLOLO");
					Social.ReportProgress("ACHIEVEMENT_LEVEL_5_ID",100.0f,(bool success) => {});
					break;
					case 10:
					Social.ReportProgress("ACHIEVEMENT_LEVEL_10_ID",100.0f,(bool success) => {});
					break;
					case 15:
					Social.ReportProgress("ACHIEVEMENT_LEVEL_15_ID",100.0f,(bool success) => {});
					break;
					case 20:
					Social.ReportProgress("ACHIEVEMENT_LEVEL_20_ID",100.0f,(bool success) => {});
					break;
					case 25:
					Social.ReportProgress("ACHIEVEMENT_LEVEL_25_ID",100.0f,(bool success) => {});
					break;
					case 30:
					Social.ReportProgress("ACHIEVEMENT_LEVEL_30_ID",100.0f,(bool success) => {});
					break;
					case 35:
					Social.ReportProgress("ACHIEVEMENT_LEVEL_35_ID",100.0f,(bool success) => {});
					break;
					case 40:
					Social.ReportProgress("ACHIEVEMENT_LEVEL_40_ID",100.0f,(bool success) => {});
					break;
					case 45:
					Social.ReportProgress("ACHIEVEMENT_LEVEL_45_ID",100.0f,(bool success) => {});
					break;
		}
		
		
		
	}
	

	void OnGUI ()
	{
		GUI.skin = skin;
		// OnGUI runs several times per frame, so font sizes are reset each call; on a
		// 1920-pixel-high screen scrheight is 320 and this label size is 160.
		GUI.skin.label.fontSize = (int)(scrheight / 2.0f);
		GUI.skin.label.normal.textColor = Color.white;
		//win menu//
		if (win == true) {
			// If win is set while send is still false, OnGUI does the once-only ad, achievement
			// and record work itself.
			if (send == false) {
				achscontrol ();
				send = true;
				if (PlayerPrefs.GetInt ("score") > PlayerPrefs.GetInt ("record")) {
					PlayerPrefs.SetInt ("record", PlayerPrefs.GetInt ("score"));
					Social.ReportScore (PlayerPrefs.GetInt ("record"),"LEADERBOARD_ID",(bool success) => {});
				}
			}

			// Freezing time keeps the level still behind the win screen; loading a scene runs
			// Awake, which sets the scale back to k.
			Time.timeScale = 0;
			GUI.skin.label.fontSize =(int) scrheight;
			if (Application.loadedLevelName != "45") {
				
				// Earned amount is the distance between the saved score and the level-start
				// snapshot: 1250 now against 1000 at start shows +250$.
				GUI.Label (new Rect (0, scrheight, Screen.width, scrheight * 2), "Level " + Application.loadedLevel + " complete!" + "\n+" + System.Math.Abs (PlayerPrefs.GetInt ("score") - score) + "$");
				if (GUI.Button (new Rect (scrwidth, scrheight * 3, scrwidth * 1.3f, scrwidth * 1.3f), play)) {
					
					// lastlevel records the next level so the main menu can continue from it.
					PlayerPrefs.SetInt ("lastlevel", Application.loadedLevel + 1);
					Application.LoadLevel (Application.loadedLevel + 1);
				}
				
				if (GUI.Button (new Rect (scrwidth * 3.7f, scrheight * 3, scrwidth * 1.3f, scrwidth * 1.3f), exit)) {
					PlayerPrefs.SetInt ("lastlevel", Application.loadedLevel + 1);
					Application.LoadLevel (0);
				}
			}
			
			// The scene named "45" is the last, so it offers only the exit to the menu.
			if (Application.loadedLevelName == "45") {
				GUI.Label (new Rect (0, scrheight, Screen.width, scrheight * 2), "GAME\nCOMPLETE!");
				
				if (GUI.Button (new Rect (scrwidth * 2.4f, scrheight * 3, scrwidth * 1.3f, scrwidth * 1.3f), exit)) {
					PlayerPrefs.SetInt ("lastlevel", 0);
					Application.LoadLevel (0);
				}
				
				
			}
			
		} // stop win menu
		//lose//
		if (gameover == true) {	
			Time.timeScale = 0;
			GUI.skin.label.fontSize = (int)scrheight;
			GUI.Label (new Rect (scrwidth * 1.5f, scrheight * 0.7f, scrwidth * 3, scrheight * 2), "GAME\nOVER");
					GUI.skin.label.fontSize = (int)(scrheight / 5);
			GUI.Label (new Rect (0, 0, scrwidth * 1.3f, scrheight * 2), "WATCH AD\nAND RESTART!");
			// Only a finished rewarded ad restores lives and reloads this level; a skipped or
			// failed ad leaves the game-over screen up.
			if (GUI.Button (new Rect (scrwidth*0.3f,scrheight*0.5f, scrwidth * 0.7f, scrwidth * 0.7f), ads))
			{
				if(Advertisement.IsReady("rewardedVideo"))
				{
					var options = new ShowOptions();
					options.pause=true;
					options.resultCallback = result =>
					{
						switch(result)
						{
						case ShowResult.Finished:
							
							PlayerPrefs.SetInt("lives",3);
							if (PlayerPrefs.GetInt ("ads") == 0) {
								PlayerPrefs.SetInt ("lives", 4);
							}
							Application.LoadLevel(Application.loadedLevel);						
							break;
						case ShowResult.Skipped:
							break;                    
						case ShowResult.Failed:                       
							break;
						}                  
					};
					Advertisement.Show("rewardedVideo",options);
				}
			}
			
			
			// Restarting by paying 500 is offered only when the saved score covers it, and the
			// exit button moves to the middle when it is not offered.
			if (PlayerPrefs.GetInt ("score") >= 500) {
				GUI.skin.label.fontSize =(int) (scrheight / 3);
				GUI.Label (new Rect (scrwidth, scrheight * 2.3f, scrwidth * 1.3f, scrheight * 2), "-500$ " + "\n RESTART");
				GUI.skin.label.fontSize = (int)(scrheight / 5);	
				if (GUI.Button (new Rect (scrwidth, scrheight * 3, scrwidth * 1.3f, scrwidth * 1.3f), play)) {
					PlayerPrefs.SetInt ("score", PlayerPrefs.GetInt ("score") - 500);
					PlayerPrefs.SetInt ("lives", 3);
					if (PlayerPrefs.GetInt ("ads") == 0) {
						PlayerPrefs.SetInt ("lives", 4);
					}
					Application.LoadLevel (Application.loadedLevel);
				}
				
				
			
				if (GUI.Button (new Rect (scrwidth * 3.7f, scrheight * 3, scrwidth * 1.3f, scrwidth * 1.3f), exit)) {
					System.GC.Collect();
					PlayerPrefs.SetInt ("lastlevel", 0);
					Application.LoadLevel (0);
				}
			} else {
				if (GUI.Button (new Rect (scrwidth * 2.3f, scrheight * 3, scrwidth * 1.3f, scrwidth * 1.3f), exit)) {
					System.GC.Collect();
					PlayerPrefs.SetInt ("lastlevel", 0);
					Application.LoadLevel (0);
				}
			}
		}//stop lose
		
		if (pause == false && win == false && gameover == false) {	
			GUI.skin.label.fontSize = (int)(scrheight/5);
			// Reads strikeforce from the component on the object tagged "shar" on every GUI call,
			// so that object must exist while the HUD is drawn.
			GUI.Label (new Rect (Screen.width - scrwidth, scrheight / 5, scrwidth*1, scrheight / 2), "x"+(GameObject.FindGameObjectWithTag("shar").GetComponent<shar>().strikeforce+1).ToString());
			
			// An unlabelled button near the screen centre pauses the game in the same way Escape
			// does.
			if (GUI.Button (new Rect (Screen.width * 0.45f, Screen.height * 0.43f, scrwidth*0.6f, scrwidth*0.6f), "")) {
				
				
				Camera.main.gameObject.GetComponent<AudioSource> ().volume = 0;
				pause = true;
				GetComponent<AudioSource> ().PlayOneShot (sounds [2]);
				Time.timeScale = 0;
				
			}
			//levels info//
			GUI.skin.label.fontSize=(int)(scrheight/3);
			GUI.Label (new Rect (scrwidth/20, scrheight / 5, scrwidth*1.8f, scrheight), PlayerPrefs.GetInt("score").ToString () + "$");
			GUI.Label (new Rect (scrwidth/11, scrheight*5.3f, scrwidth, scrheight), "LEVEL "+ Application.loadedLevelName);
			if(timelapse)
			GUI.Label (new Rect (Screen.width-(scrwidth), scrheight*5.3f, scrwidth, scrheight), ((int)timelapsetime).ToString());
			
			// One heart is drawn per saved life, spaced a fifth of scrwidth apart, starting at i =
			// 1.
			for (int i = 1; i < PlayerPrefs.GetInt("lives")+1; i++) {
				
				GUI.Label (new Rect (scrwidth/5 * i, scrheight / 1.3f, scrwidth /3, scrheight / 3), heart);
			
			}
		}
		//pause...//
		
		if (pause == true && win == false && gameover == false) {
			if (set == false) {
				
				
				if (GUI.Button (new Rect (scrwidth * 0.1f, scrheight * 0.1f, scrwidth * 0.6f, scrwidth * 0.6f), settings)) {
					set = true;
				}
			
				GUI.Label (new Rect (scrwidth * 1.5f, scrheight, scrwidth * 3, scrheight * 2), "PAUSED");
				
				// Both this corner button and the play button resume the same way Escape does.
				if (GUI.Button (new Rect (Screen.width-scrwidth / 1.5f, scrheight / 5, scrwidth*0.6f, scrwidth*0.6f), paused)) {
					this.pause = false;
				
					this.GetComponent<AudioSource> ().Stop ();
					Camera.main.gameObject.GetComponent<AudioSource> ().volume = 0.34f;
					Time.timeScale = k;
				}
				
				if (GUI.Button (new Rect (scrwidth, scrheight * 3, scrwidth * 1.3f, scrwidth * 1.3f), play)) {
					this.pause = false;
					
					this.GetComponent<AudioSource> ().Stop ();
					Camera.main.gameObject.GetComponent<AudioSource> ().volume = 0.34f;
					Time.timeScale = k;
				}
				
				if (GUI.Button (new Rect (scrwidth * 3.7f, scrheight * 3, scrwidth * 1.3f, scrwidth * 1.3f), exit)) {
					// lastlevel is set to the current level, not the next, so the menu can return
					// to it.
					PlayerPrefs.SetInt ("lastlevel", Application.loadedLevel);
					Application.LoadLevel (0);
				}
			}
			//menu//
			
			if (set == true) {
				
				var captionX = 0.3f;
				for (int i=0; i<=2; i++) {
					GUI.Label (new Rect (scrwidth * captionX, scrheight * 3.3f, scrwidth * 1.3f, scrheight * 1.3f), toolbarStrings2 [i], "but");
					captionX+=2.1f;
				}
				// Tapping the speaker flips "sound" and applies the volume at once; Awake applies
				// the saved value on later loads.
				if (PlayerPrefs.GetInt ("sound") == 1) {
					if (GUI.Button (new Rect (Screen.width - scrwidth * 0.8f, scrheight * 0.1f, scrwidth * 0.6f, scrwidth * 0.6f), sound)) {
						PlayerPrefs.SetInt ("sound", 0);
						AudioListener.volume = 0;
					}
				}//notsound
				
				if (PlayerPrefs.GetInt ("sound") == 0) {
					if (GUI.Button (new Rect (Screen.width - scrwidth * 0.8f, scrheight * 0.1f, scrwidth * 0.6f, scrwidth * 0.6f), nosound)) {
						PlayerPrefs.SetInt ("sound", 1);
						AudioListener.volume = 1;
					}
				}//sound
				
				// The button for the current scheme is drawn at 1.5 size instead of 1.2 to mark
				// it; each choice saves "controls", tells the camera component, then reloads
				// control and kspeed through ControlChange.
				if (PlayerPrefs.GetInt ("controls") == 2) {
					if (GUI.Button (new Rect (scrwidth * 0.3f, scrheight * 1.1f, scrwidth * 1.5f, scrwidth * 1.5f), arrow)) {
						PlayerPrefs.SetInt ("controls", 2);
						Camera.main.GetComponent<camera>().ChangeControl();
						ControlChange ();
					}
				
					if (GUI.Button (new Rect (scrwidth * 2.4f, scrheight * 1.1f, scrwidth * 1.2f, scrwidth * 1.2f), buttons)) {
						PlayerPrefs.SetInt ("controls", 1);
						Camera.main.GetComponent<camera>().ChangeControl();
						ControlChange ();
					}
				
					if (GUI.Button (new Rect (scrwidth * 4.3f, scrheight * 1.1f, scrwidth * 1.2f, scrwidth * 1.2f), swipe)) {
						PlayerPrefs.SetInt ("controls", 0);
						Camera.main.GetComponent<camera>().ChangeControl();
						ControlChange ();
					}
				}//green1
				
				if (PlayerPrefs.GetInt ("controls") == 1) {
					if (GUI.Button (new Rect (scrwidth * 0.3f, scrheight * 1.1f, scrwidth * 1.2f, scrwidth * 1.2f), arrow)) {
						PlayerPrefs.SetInt ("controls", 2);
						Camera.main.GetComponent<camera>().ChangeControl();
						ControlChange ();
					}
				
					if (GUI.Button (new Rect (scrwidth * 2.3f, scrheight * 1.1f, scrwidth * 1.5f, scrwidth * 1.5f), buttons)) {
						PlayerPrefs.SetInt ("controls", 1);
						Camera.main.GetComponent<camera>().ChangeControl();
						ControlChange ();
					}
				
					if (GUI.Button (new Rect (scrwidth * 4.3f, scrheight * 1.1f, scrwidth * 1.2f, scrwidth * 1.2f), swipe)) {
						PlayerPrefs.SetInt ("controls", 0);
						Camera.main.GetComponent<camera>().ChangeControl();
						ControlChange ();
					}
				}//green2
				
				if (PlayerPrefs.GetInt ("controls") == 0) {
					if (GUI.Button (new Rect (scrwidth * 0.3f, scrheight * 1.1f, scrwidth * 1.2f, scrwidth * 1.2f), arrow)) {
						PlayerPrefs.SetInt ("controls", 2);
						Camera.main.GetComponent<camera>().ChangeControl();
						ControlChange ();
					}
				
					if (GUI.Button (new Rect (scrwidth * 2.4f, scrheight * 1.1f, scrwidth * 1.2f, scrwidth * 1.2f), buttons)) {
						PlayerPrefs.SetInt ("controls", 1);
						Camera.main.GetComponent<camera>().ChangeControl();
						ControlChange ();
					}
				
					if (GUI.Button (new Rect (scrwidth * 4.3f, scrheight * 1.1f, scrwidth * 1.5f, scrwidth * 1.5f), swipe)) {
						PlayerPrefs.SetInt ("controls", 0);
						Camera.main.GetComponent<camera>().ChangeControl();
						ControlChange ();
					}
				}//green3
				
				if (GUI.Button (new Rect (scrwidth * 0.1f, scrheight * 0.1f, scrwidth * 0.6f, scrwidth * 0.6f), back)) {
					set = false;	
				}
				
				
				GUI.Label (new Rect (0, scrheight*0.25f, Screen.width, scrheight), "CONTROLS");
				GUI.Label (new Rect (0, scrheight*4.5f, Screen.width, scrheight), "SENSITIVITY");
				
				
				float buttonX=0;
				
				// i runs -1 to 1, matching the saved "sence" values and picking labels via i + 1;
				// the selected entry is drawn red and larger, then the shared style is set back to
				// white at scrheight / 3 so the other buttons draw plainly.
				for (int i=-1; i<=1; i++) {
					if (PlayerPrefs.GetInt ("sence") == i) {
						GUI.skin.customStyles [0].normal.textColor = new Color32 (255, 111, 111, 255);
						GUI.skin.customStyles [0].fontSize = (int)(scrheight / 2);
						if (GUI.Button (new Rect (scrwidth * buttonX, scrheight * 4.8f, scrwidth * 1.3f, scrheight * 1.3f), toolbarStrings [i + 1], "but")) {
							PlayerPrefs.SetInt ("sence", i);
							ControlChange ();
						}
						GUI.skin.customStyles [0].fontSize = (int)(scrheight / 3);
						GUI.skin.customStyles [0].normal.textColor = new Color32 (255, 255, 255, 255);
					} 
					else
					if (GUI.Button (new Rect (scrwidth * buttonX, scrheight * 4.8f, scrwidth * 1.3f, scrheight * 1.3f), toolbarStrings [i + 1], "but")) {
						PlayerPrefs.SetInt ("sence", i);
						ControlChange ();
					}
					// Buttons sit at 0, 2.4 and 4.8 sixths of the screen width.
					buttonX+=2.4f;
				}//strok1
			

			
			
		}//stop pause
		
				
		}
		
		
		
	}

}
