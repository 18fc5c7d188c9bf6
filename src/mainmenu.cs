/*
 * Runs the main menu scene: it signs in to Google Play Games at start and again on a timer, seeds
 * first-run PlayerPrefs defaults, and draws two immediate-mode GUI screens. The flags main and set
 * pick the screen: OnGUI draws the start screen when main is true and set is false, and the
 * settings screen when set is true; the settings button, the back button and the Escape key flip
 * them. Choices go straight into the PlayerPrefs keys sound, controls and sence and are read back
 * on every OnGUI pass, so the highlighted option follows the stored value.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using Com.Google.Android.Gms.Games.Stats;
using Com.Google.Android.Gms.Common.Api;
using System;
using UnityEngine.Advertisements;

// скрипт главного меню, в нем вызов входа в гугл плей игры, скрипты запуска, кнопки основного и дополнительного меню, настройки
public class mainmenu : MonoBehaviour {
    /// <summary>
    /// Layout unit of one sixth of the screen width, from integer division, so a 1080-pixel screen
    /// gives 180; every Rect in OnGUI is built in these units.
    /// </summary>
    float scrwidth;
    float scrheight;
    /// <summary>
    /// True while the start screen is showing; Update retries sign-in only while this is true.
    /// </summary>
    bool main = true;
    public Color textcolor;
    public GUISkin skin;
    public Texture2D play;
    public Texture2D achs;
    public Texture2D rating;
    public Texture2D exit;
    public Texture2D settings;
    public Texture2D swipe;
    public Texture2D buttons;
    public Texture2D back;
    public Texture2D sound;
    public Texture2D nosound;
    public Texture2D arrow;
    string[] toolbarStrings = new string[]{"SLOW","MEDIUM","HIGH"};
    string[] toolbarStrings2 = new string[]{"SWIPE","BUTTONS","TOUCH"};
    /// <summary>
    /// True while the settings screen is showing; Escape uses it to choose between going back and
    /// quitting.
    /// </summary>
    bool set;
    /// <summary>
    /// Seconds until the next sign-in retry in Update; starting at 2 gives a first retry two
    /// seconds after Start, then one every 30 seconds.
    /// </summary>
    float timer = 2;
    static Action<bool> kb;

    /// <summary>
    /// Activates Play Games as the Social backend and starts asynchronous authentication; the
    /// result only reaches the log through the callback, and the catch covers exceptions thrown
    /// synchronously by these two calls.
    /// </summary>
    void Auth()
    {

        try
        {

            
                PlayGamesPlatform.Activate();
                Social.localUser.Authenticate((bool success) =>
                {


                    if (success)
                    {
                        Debug.Log("cool");

					
                    }
                    else
                    {
                        Debug.Log("notcool");
                    }





                });


        }
        catch
        {
            Debug.Log("OOPS");
        }



    }
    // Use this for initialization
    void Start() {
        // Resets the time scale to 1 so the menu runs at normal speed whatever value the previous
        // scene left.
        Time.timeScale = 1;
        scrwidth = Screen.width / 6;
		 scrheight = Screen.height / 6;

        // GetInt returns 0 for a missing key, so this block runs only on the first launch and
        // seeds every setting; sence -1 selects SLOW and controls 2 selects the arrow icon.
        if (PlayerPrefs.GetInt("once") == 0)
        {
            PlayerPrefs.SetInt("once", 1);
            PlayerPrefs.SetInt("sound", 1);
            PlayerPrefs.SetInt("score", 500);
            PlayerPrefs.SetInt("sence", -1);
            PlayerPrefs.SetInt("controls", 2);
			PlayerPrefs.SetInt("ads",1);
            PlayerPrefs.SetInt("record", 0);
            PlayerPrefs.SetInt("prize", 1);
        }
        // Applies the stored sound flag to the global listener volume; a value other than 0 or 1
        // leaves the volume unchanged.
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            AudioListener.volume = 1;
        }
        if (PlayerPrefs.GetInt("sound") == 0)
        {
            AudioListener.volume = 0;
        }


        

        try
        {
            Auth();
        }
        catch
        {
            Debug.Log("NOINTERNET");
        } 

        // Ads are initialized only on platforms the Advertisement API supports; otherwise only a
        // log line is written.
        if (Advertisement.isSupported)
        {
            Debug.Log("OK!");
            Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);

        }
        else
        {
            Debug.Log("Platform not supported");
        }

    }
	
    // Update is called once per frame
    void Update() {

        // Counts the retry delay down by frame time; once it drops below zero it re-authenticates
        // if the start screen is showing and resets to 30 seconds either way.
        timer -= Time.deltaTime;
        if (timer < 0)
        {
        
            try
            {
                if (main == true)
                {
                    Auth();
                }
                timer = 30;
            }
            catch
            {
                Debug.Log("NOINTERNET");
            }
        }


            // при нажатии ESC в главном меню игра закрывается, во всех остальных случаях открывается главное меню
            if (Input.GetKeyDown(KeyCode.Escape) == true)
            {
                // Escape on the settings screen returns to the start screen; Escape anywhere else
                // quits the application.
                if (set == true)
                {
                    main = true;
                    set = false;
                }
                else
                {
                    Application.Quit();

                }
            }
    }
    void OnGUI()
    {
        GUI.skin = skin;
        // Label font is one sixth of the screen height; it is halved later for the score and the
        // sensitivity caption, and set back here on each pass.
        GUI.skin.label.fontSize = (int)(scrheight);
        GUI.skin.label.normal.textColor = textcolor;

        if(main == true && set == false)
        {
            // первое окно с картинками и кнопками
            GUI.Label(new Rect(0, scrheight, Screen.width, scrheight* 3), "ARKANOID \nCIRCLE");
            if (GUI.Button(new Rect(scrwidth * 0.1f, scrheight * 0.1f, scrwidth * 0.6f, scrwidth * 0.6f), achs) == true)
            {

                Social.ShowAchievementsUI();
            }
            if (GUI.Button(new Rect(scrwidth * 0.1f, scrheight * 1.2f, scrwidth * 0.6f, scrwidth * 0.6f), rating) == true)
            {
                Social.ShowLeaderboardUI();
            }
            if (GUI.Button(new Rect(scrwidth / 6, scrheight * 3, scrwidth * 1.3f, scrwidth * 1.3f), play) == true)
        {
               // A lastlevel of 0 means no level was saved yet, so play starts at scene index 1;
               // otherwise it resumes the saved scene index.
               if (PlayerPrefs.GetInt("lastlevel") == 0)
                {
                    Application.LoadLevel(1);
                }
               else Application.LoadLevel(PlayerPrefs.GetInt("lastlevel"));
            }
        
            if (GUI.Button(new Rect(scrwidth * 1.6f, scrheight * 3, scrwidth * 1.3f, scrwidth * 1.3f), settings) == true)
            {
                main = false;
                set = true;
            }
            // Only one of the sound and nosound buttons is drawn for each stored value, in the
            // same spot, so together they act as a toggle; a click writes the new flag and applies
            // the volume at once.
            if (PlayerPrefs.GetInt("sound") == 1 && GUI.Button(new Rect(scrwidth * 3.1f, scrheight * 3, scrwidth * 1.3f, scrwidth * 1.3f), sound) == true)
            {
                PlayerPrefs.SetInt("sound", 0);
                AudioListener.volume = 0;
            }
        
            if (PlayerPrefs.GetInt("sound") == 0 && GUI.Button(new Rect(scrwidth * 3.1f, scrheight * 3, scrwidth * 1.3f, scrwidth * 1.3f), nosound) == true)
            {
                PlayerPrefs.SetInt("sound", 1);
                AudioListener.volume = 1;
            }

            if (GUI.Button(new Rect(scrwidth * 4.6f, scrheight * 3, scrwidth * 1.3f, scrwidth * 1.3f), exit) == true)
        {
               Application.Quit();    
        }

            GUI.skin.label.fontSize = (int)(scrheight / 2);
            // Shows the stored score as a whole number followed by a dollar sign along the bottom
            // of the screen.
            GUI.Label(new Rect(0, scrheight * 5.3f, Screen.width, scrheight), PlayerPrefs.GetInt("score").ToString()+"$");

        }
        if (set == true)
        {
            // второе окно с иконками и функциями настроек

            float captionX = 0.3f;
            // Draws the three control captions at x = 0.3, 2.4 and 4.5 units, one under each icon.
            for(int i = 0; i <= 2; i++)
            {
                GUI.Label(new Rect(scrwidth * captionX, scrheight * 3.3f, scrwidth * 1.3f, scrheight * 1.3f), toolbarStrings2[i], "but");
                captionX += 2.1f;
            }

            // Each of the three blocks draws the same three icons for one stored controls value
            // and makes the selected icon 1.5 units wide instead of 1.2; the arrow icon stores 2,
            // the buttons icon stores 1 and the swipe icon stores 0.
            if (PlayerPrefs.GetInt("controls") == 2)
            {
                if (GUI.Button(new Rect(scrwidth *0.3f, scrheight * 1.1f , scrwidth*1.5f, scrwidth * 1.5f), arrow) == true)
            {
               PlayerPrefs.SetInt("controls", 2);
            }
            
           if (GUI.Button(new Rect(scrwidth *2.4f, scrheight * 1.1f , scrwidth*1.2f, scrwidth * 1.2f), buttons) == true)
            {
               PlayerPrefs.SetInt("controls", 1);
      
            }
           if (GUI.Button(new Rect(scrwidth *4.3f, scrheight * 1.1f , scrwidth*1.2f, scrwidth * 1.2f), swipe) == true)
            {
               PlayerPrefs.SetInt("controls", 0);
            }
            }
            if (PlayerPrefs.GetInt("controls") == 1)
            {
                if (GUI.Button(new Rect(scrwidth * 0.3f, scrheight * 1.1f, scrwidth * 1.2f, scrwidth * 1.2f), arrow) == true)
                {
                    PlayerPrefs.SetInt("controls", 2);
                }

                if (GUI.Button(new Rect(scrwidth * 2.3f, scrheight * 1.1f, scrwidth * 1.5f, scrwidth * 1.5f), buttons) == true)
                {
                    PlayerPrefs.SetInt("controls", 1);

                }
                if (GUI.Button(new Rect(scrwidth * 4.3f, scrheight * 1.1f, scrwidth * 1.2f, scrwidth * 1.2f), swipe) == true)
                {
                    PlayerPrefs.SetInt("controls", 0);
                }
            }
            if (PlayerPrefs.GetInt("controls") == 0)
            {
                if (GUI.Button(new Rect(scrwidth * 0.3f, scrheight * 1.1f, scrwidth * 1.2f, scrwidth * 1.2f), arrow) == true)
                {
                    PlayerPrefs.SetInt("controls", 2);
                }

                if (GUI.Button(new Rect(scrwidth * 2.4f, scrheight * 1.1f, scrwidth * 1.2f, scrwidth * 1.2f), buttons) == true)
                {
                    PlayerPrefs.SetInt("controls", 1);

                }
                if (GUI.Button(new Rect(scrwidth * 4.3f, scrheight * 1.1f, scrwidth * 1.5f, scrwidth * 1.5f), swipe) == true)
                {
                    PlayerPrefs.SetInt("controls", 0);
                }
            }

            if (GUI.Button(new Rect(scrwidth * 0.1f, scrheight * 0.1f, scrwidth * 0.6f, scrwidth * 0.6f), back) == true)
            {
                main = true;
                set = false;
            }
            GUI.Label(new Rect(0, scrheight * 0.25f, Screen.width, scrheight), "CONTROLS");

            GUI.skin.label.fontSize = (int)(scrheight / 2);
            GUI.Label(new Rect(0, scrheight * 4.3f, Screen.width, scrheight), "SENSITIVITY");

            float buttonX = 0;
            // i runs over the stored sence values -1, 0 and 1, which map to toolbarStrings[i + 1];
            // buttonX advances 2.4 units per step, giving x = 0, 2.4 and 4.8.
            for (int i = -1; i <= 1; i++)
            {
                
            
           if (PlayerPrefs.GetInt("sence") == i)
            {

                    // The selected value is drawn through customStyles[0] with red text and a
                    // larger font, then the style is put back to white text at a third of
                    // scrheight so the other buttons are drawn without the highlight.
                    GUI.skin.customStyles[0].normal.textColor = new Color32(255,111,111,255);
                    GUI.skin.customStyles[0].fontSize = (int)(scrheight / 2);
                        if (GUI.Button(new Rect(scrwidth *buttonX, scrheight * 4.7f, scrwidth * 1.3f, scrheight * 1.3f), toolbarStrings[i+1], "but") == true)
                        {
                            PlayerPrefs.SetInt("sence",i);
                        }
                        
                    GUI.skin.customStyles[0].fontSize = (int)(scrheight / 3);
                    GUI.skin.customStyles[0].normal.textColor = new Color32(255,255,255,255);
                

            }
            else if (GUI.Button(new Rect(scrwidth * buttonX, scrheight * 4.7f, scrwidth * 1.3f, scrheight * 1.3f), toolbarStrings[i+1], "but") == true)
                    {
                        PlayerPrefs.SetInt("sence", i);
                    }

                    buttonX += 2.4f;

        }


        }

    }
}
