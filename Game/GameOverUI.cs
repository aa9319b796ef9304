/*
 * Draws the end-of-round menu for each game scene and routes its buttons to scene loads. Start
 * builds the alpha buttons with positions scaled into a 480x320 reference space, and picks
 * per-level spots for the coin and multiplication icons. Every OnGUI pass first sets each button's
 * enable flag from Globle.GameOverUI, the level name, stored high scores and the Loaded flag, and
 * then polls the buttons for clicks. High Score, Restart and Quit start an asynchronous scene load
 * and set Loaded, which switches the main buttons off on later passes. The Classical level uses
 * plain GUI buttons in screen pixels for High Score and Quit instead.
 */
using UnityEngine;

public class GameOverUI : MonoBehaviour {
   
    public Texture2D texVirtualShopButton;
		public Texture2D tex_Multiplication;
    private Gui_AlphaButton m_Multiplication_01;
	
	/// <summary>
	/// Set from the scene object named GameCenterPost if there is one; OnGUI sends it the coin
	/// messages.
	/// </summary>
	private GameObject GameCenter;

    public Texture2D texCoins;
    public int Coins_BtnWidth;
    public int Coins_BtnHeight;
    public float Coins_Position_X;
    public float Coins_Position_Y;

    public Texture2D texHighScore;
    public Texture2D texHighScoreClick;
    public int HighScore_BtnWidth;
    public int HighScore_BtnHeight;
    public float HighScore_Position_X;
    public float HighScore_Position_Y;

    public Texture2D Restart_texture;
    public Texture2D Restart_textureClick;
    public int Restart_BtnWidth;
    public int Restart_BtnHeight;
    public float Restart_Position_X;
    public float Restart_Position_Y;

    public Texture2D Quit_texture;
    public Texture2D Quit_textureClick;

    public int Quit_BtnWidth;
    public int Quit_BtnHeight;
    public float Quit_Position_X;
    public float Quit_Position_Y;

    public Texture2D Submit_texture;
    public Texture2D Submit_textureClick;
    public int Submit_BtnWidth;
    public int Submit_BtnHeight;
    public float Submit_Position_X;
    public float Submit_Position_Y;

    private Gui_AlphaButton m_HighScore;
    private Gui_AlphaButton m_Restart_texture;
    private Gui_AlphaButton m_Quit_texture;
    private Gui_AlphaButton m_Submit_texture;
    private Gui_AlphaButton m_Coins;
    private Gui_AlphaButton m_Coins_Wonderful;

    public int BtnWidth;
    public int BtnHeight;

    private int SWidth;
    private int SHeight;
    
    public AudioClip Audio_Button;
    
    public GameObject AudioResource;
	
	/// <summary>
	/// Scene name captured once in Start; the per-level choices in OnGUI compare against it.
	/// </summary>
	private string
        LevelName;

    /// <summary>
    /// True once a button has started a scene load, and never reset while this instance lives.
    /// </summary>
    bool Loaded;

    bool _pause;

    float testPositionY;
    float Horizontal;
    float Vertical;
    float testPositionX = 0.5f;

    /// <summary>
    /// Guards the one-time GameCenter messages in OnGUI.
    /// </summary>
    bool bSent;

    // Use this for initialization
    void Start () 
    {        
         
        // Reference resolution: each *_Position_X/Y is a fraction multiplied by these, so 0.25
        // gives x 120 and y 80.
        SWidth = 480;
        SHeight = 320;
        LevelName = Application.loadedLevelName;

        _pause = false;

        Loaded = false;

		GameCenter = GameObject.Find("GameCenterPost");
		
				m_Multiplication_01 = new Gui_AlphaButton();
				m_Multiplication_01.m_BtnTexNormal = tex_Multiplication;
				m_Multiplication_01.m_BtnTexClicked = tex_Multiplication;

				// Level_05 gets its own spot for the multiplication icon, and every other scene
				// shares the other one.
				if(Application.loadedLevelName != "Level_05"){
					m_Multiplication_01.m_BtnPos = new Vector2(0.5419f * SWidth, 0.539f * SHeight);
				}else{
					m_Multiplication_01.m_BtnPos = new Vector2(0.5706f * SWidth, 0.5638f * SHeight);
				}

				m_Multiplication_01.m_fAlphaThreshold = 0.0f;

				// Fixed size, unlike the other buttons, whose sizes come from inspector fields.
				m_Multiplication_01.m_BtnSize = new Vector2(17.5f, 18);
				m_Multiplication_01.m_bEnable = false;


				         
        m_Quit_texture = new Gui_AlphaButton();
        m_Quit_texture.m_BtnTexNormal = Quit_texture;
        m_Quit_texture.m_BtnTexClicked = Quit_textureClick;
        m_Quit_texture.m_BtnPos = new Vector2(Quit_Position_X * SWidth, Quit_Position_Y * SHeight);
        m_Quit_texture.m_fAlphaThreshold = 0.0f;
        m_Quit_texture.m_BtnSize = new Vector2(Quit_BtnWidth, Quit_BtnHeight);
        m_Quit_texture.m_bEnable = false;

        m_Restart_texture = new Gui_AlphaButton();
        m_Restart_texture.m_BtnTexNormal = Restart_texture;
        m_Restart_texture.m_BtnTexClicked = Restart_textureClick;
        m_Restart_texture.m_BtnPos = new Vector2(Restart_Position_X * SWidth, Restart_Position_Y * SHeight);
        m_Restart_texture.m_fAlphaThreshold = 0.0f;
        m_Restart_texture.m_BtnSize = new Vector2(Restart_BtnWidth, Restart_BtnHeight);
        m_Restart_texture.m_bEnable = false;

        m_HighScore = new Gui_AlphaButton();
        m_HighScore.m_BtnTexNormal = texHighScore;
        m_HighScore.m_BtnTexClicked = texHighScoreClick;
        m_HighScore.m_BtnPos = new Vector2(HighScore_Position_X * SWidth, HighScore_Position_Y * SHeight);
        m_HighScore.m_fAlphaThreshold = 0.0f;
        m_HighScore.m_BtnSize = new Vector2(HighScore_BtnWidth, HighScore_BtnHeight);
        m_HighScore.m_bEnable = false;

        

        m_Submit_texture = new Gui_AlphaButton();
        m_Submit_texture.m_BtnTexNormal = Submit_texture;
        m_Submit_texture.m_BtnTexClicked = Submit_textureClick;
        m_Submit_texture.m_BtnPos = new Vector2(Submit_Position_X * SWidth, Submit_Position_Y * SHeight);
        m_Submit_texture.m_fAlphaThreshold = 0.0f;
        m_Submit_texture.m_BtnSize = new Vector2(Submit_BtnWidth, Submit_BtnHeight);
        m_Submit_texture.m_bEnable = false;

        m_Coins = new Gui_AlphaButton();
        m_Coins.m_BtnTexNormal = texCoins;
        m_Coins.m_BtnTexClicked = texCoins;
        m_Coins.m_BtnPos = new Vector2(Coins_Position_X * SWidth, Coins_Position_Y * SHeight);
        m_Coins.m_fAlphaThreshold = 0.0f;
        // Coin icons are drawn at half their configured size, so 64x64 becomes 32x32.
        m_Coins.m_BtnSize = new Vector2(Coins_BtnWidth * 0.5f, Coins_BtnHeight * 0.5f);
        m_Coins.m_bEnable = false;

        m_Coins_Wonderful = new Gui_AlphaButton();
        m_Coins_Wonderful.m_BtnTexNormal = texCoins;
        m_Coins_Wonderful.m_BtnTexClicked = texCoins;
        
		// Level_05, Level_06 and ClassicalLevel each have their own wonderful-coin position, and
		// all other levels share one.
		if(Application.loadedLevelName != "Level_05"){
			if(Application.loadedLevelName == "Level_06"){		
				m_Coins_Wonderful.m_BtnPos = new Vector2(0.6f * SWidth, 0.63f * SHeight);
			}else if(Application.loadedLevelName == "ClassicalLevel"){
				m_Coins_Wonderful.m_BtnPos = new Vector2(0.6f * SWidth, 0.67f * SHeight);   
			}else{
				 m_Coins_Wonderful.m_BtnPos = new Vector2(0.5701f * SWidth, 0.5187f * SHeight);   
			}
		}else{
			 m_Coins_Wonderful.m_BtnPos = new Vector2(0.5956f * SWidth, 0.5452f * SHeight);
		}
        m_Coins_Wonderful.m_fAlphaThreshold = 0.0f;
        m_Coins_Wonderful.m_BtnSize = new Vector2(Coins_BtnWidth * 0.5f, Coins_BtnHeight * 0.5f);
        m_Coins_Wonderful.m_bEnable = false;
		
		
		GameCenter = GameObject.Find("GameCenterPost");
        bSent = false;
		// Cleared so that a submission flagged in an earlier round does not hide Submit in this
		// one.
		Globle.GameCenter_Submit = false;
			
    }
    // Update is called once per frame
    void Update()
    {
        
    }
	
    void OnGUI()
    {
        // A new GUIStyle has no background, so the Classical shop-texture buttons draw only their
        // texture.
        GUIStyle Style = new GUIStyle();
       

        // Polled on every pass, but clicks on the multiplication and wonderful-coin icons have no
        // effect.
        if (m_Multiplication_01.BtnClick())
        {
						
        }
		
    
        if (m_Coins_Wonderful.BtnClick())
        {
			
			
        }


        // Enable flags are recomputed on each pass before any button below is polled, so changes
        // to Globle take effect at once.
        if (Globle.GameOverUI == true)
        {
            m_HighScore.m_bEnable = true;
            m_Restart_texture.m_bEnable = true;
            m_Quit_texture.m_bEnable = true;
            m_Coins.m_bEnable = true;
            // In Classical and Level_06 the wonderful-coin icon appears only if some coins were
            // earned; elsewhere it and the multiplication icon always appear. Neither is switched
            // off in the else branch, so once on they stay on for this instance.
            if (LevelName == "ClassicalLevel" || LevelName == "Level_06")
            {
                if (Globle.WonderfulCoins > 0)
                {
                    m_Coins_Wonderful.m_bEnable = true;
                }
            }
            else
            {
                m_Multiplication_01.m_bEnable = true;
                m_Coins_Wonderful.m_bEnable = true;
            }
            
            // Submit shows only for a new best, where the score must beat the value stored under
            // the level's key. Classical compares a float score and the others an int; a missing
            // key reads as 0, so any positive first score qualifies.
            if (LevelName == "ClassicalLevel" && Globle.g_ClassicalScore > PlayerPrefs.GetFloat("Score_Classical_05"))
            {
                m_Submit_texture.m_bEnable = true;
            }


            if (LevelName == "Level_01" && Globle.Score > PlayerPrefs.GetInt("Score_Mogu_05"))
            {
                m_Submit_texture.m_bEnable = true;
            }
            if (LevelName == "Level_02" && Globle.Score > PlayerPrefs.GetInt("Score_Plane_05"))
            {
                m_Submit_texture.m_bEnable = true;
            }
            if (LevelName == "Level_03" && Globle.Score > PlayerPrefs.GetInt("Score_Zombie_05"))
            {
                m_Submit_texture.m_bEnable = true;
            }
            if (LevelName == "Level_04" && Globle.Score > PlayerPrefs.GetInt("Score_Fish_05"))
            {
                m_Submit_texture.m_bEnable = true;
            }
            if (LevelName == "Level_05" && Globle.Score > PlayerPrefs.GetInt("Score_Ninja_05"))
            {
                m_Submit_texture.m_bEnable = true;
            }
            if (LevelName == "Level_06" && Globle.Score > PlayerPrefs.GetInt("Score_Princess_05"))
            {
                m_Submit_texture.m_bEnable = true;
            }
			
			// Once a submission is flagged as done, Submit stays hidden even for a new best.
			if(Globle.GameCenter_Submit){
				m_Submit_texture.m_bEnable = false;
			}
        }
        else
        {
            m_HighScore.m_bEnable = false;
            m_Restart_texture.m_bEnable = false;
            m_Quit_texture.m_bEnable = false;
            m_Submit_texture.m_bEnable = false;
            m_Coins.m_bEnable = false;
        }
        // Applied after the branch above, so a load that has started overrides GameOverUI.
        if (Loaded == true)
        {
            m_HighScore.m_bEnable = false;
            m_Restart_texture.m_bEnable = false;
            m_Quit_texture.m_bEnable = false;
            m_Submit_texture.m_bEnable = false;
            m_Coins.m_bEnable = false;
        }
        // Classical replaces the High Score alpha button with a GUI.Button sized in screen pixels;
        // its alpha button is still polled but ignored.
        if (LevelName == "ClassicalLevel")
        {
            if (m_HighScore.BtnClick())
            {
                
            }
            if (Globle.GameOverUI == true && Loaded == false)
            {
                // The rect is in screen pixels: on a 960x640 screen it is x 720, y 480, 192 wide
                // and 96 high, in the lower right.
                if (GUI.Button(new Rect(0.75f * Screen.width, 0.75f * Screen.height, 0.2f * Screen.width, 0.15f * Screen.height), texVirtualShopButton, Style))
                {
                    Loaded = true;
                    
                    Application.LoadLevelAsync("HighScore_Classical");
                }
            }

        }
        else
        {
            // In other levels High Score plays the button sound and loads the local high-score
            // scene that matches Level_01 to Level_06; any other name sets Loaded without loading
            // anything.
            if (m_HighScore.BtnClick())
            {
                Loaded = true;
                audio.clip = Audio_Button;
                audio.Play();
                if (LevelName == "Level_01")
                {
                    Application.LoadLevelAsync("LocalHighScore_01");
                }
                if (LevelName == "Level_02")
                {
                    Application.LoadLevelAsync("LocalHighScore_02");
                }
                if (LevelName == "Level_03")
                {
                    Application.LoadLevelAsync("LocalHighScore_03");
                }
                if (LevelName == "Level_04")
                {
                    Application.LoadLevelAsync("LocalHighScore_04");
                }
                if (LevelName == "Level_05")
                {
                    Application.LoadLevelAsync("LocalHighScore_05");
                }
                if (LevelName == "Level_06")
                {
                    Application.LoadLevelAsync("LocalHighScore_06");
                }

            }
        }
        // Restart ignores LevelName: it clears quick play, unpauses and reloads the scene named in
        // Globle.LevelName.
        if (m_Restart_texture.BtnClick())
        {
            Globle_Menu.isQuickPlay = false;
            Loaded = true;
             audio.clip = Audio_Button;
            audio.Play();
            // AudioResource is optional, and the message is sent only when one is assigned.
            if (AudioResource)
            {
                AudioResource.SendMessage("bPlay");
            }
            Globle.bPause = false;
            
           Application.LoadLevelAsync(Globle.LevelName);

        }
        if (LevelName == "ClassicalLevel")
        {
            if (m_Quit_texture.BtnClick())
            {

            }
            if (Globle.GameOverUI == true && Loaded == false)
            {
                // The same shop-texture button, mirrored to the lower left, returns to MainMenu.
                if (GUI.Button(new Rect(0.02f * Screen.width, 0.75f * Screen.height, 0.2f * Screen.width, 0.15f * Screen.height), texVirtualShopButton, Style))
                {
                    Loaded = true;
                    
                    Application.LoadLevelAsync("MainMenu");

                    
                }
            }

        }
        else
        {
            // The explicit Loaded check keeps a second click from starting another load while the
            // first one runs.
            if (m_Quit_texture.BtnClick() && Loaded == false)
            {
                Loaded = true;
                Globle.bPause = false;
                audio.clip = Audio_Button;
                audio.Play();
                // Quick-play games and Level_06 return to MainMenu; Level_01 to Level_05 return to
                // their own menu scenes, and any other name goes to MainMenu.
                if (Globle_Menu.isQuickPlay==true)
                {
                    Application.LoadLevelAsync("MainMenu");
                }
                else
                {
                    if (LevelName == "ClassicalLevel" || LevelName == "Level_06")
                    {
                        Application.LoadLevelAsync("MainMenu");
                    }
                    else
                    {
                        switch (LevelName)
                        {
                            case "Level_01":
                                Application.LoadLevelAsync("MainMenu_01");
                                break;
                            case "Level_02":
                                Application.LoadLevelAsync("MainMenu_02");
                                break;
                            case "Level_03":
                                Application.LoadLevelAsync("MainMenu_03");
                                break;
                            case "Level_04":
                                Application.LoadLevelAsync("MainMenu_04");
                                break;
                            case "Level_05":
                                Application.LoadLevelAsync("MainMenu_05");
                                break;
                            default:
                                Application.LoadLevelAsync("MainMenu");
                                break;
                        }
                    }

                }


            }
        }

        // The coin icon click is polled but does nothing.
        if (m_Coins.BtnClick())
        {

        }
		
		
        // Posts both coin messages once per instance, on the first pass after GameCenterPost was
        // found.
        if (GameCenter != null)
        {
            if (bSent == false)
            {
                GameCenter.SendMessage("GameCenterPost_Coin_100");
                GameCenter.SendMessage("GameCenterPost_Coin_500");
                bSent = true;
            }
        }
        
    }
    /// <summary>
    /// Mute and unmute this object's AudioSource, and the button clips played above take this
    /// volume.
    /// </summary>
    void TurnOff()
    {
        audio.volume = 0;
    }
    void TurnOn()
    {
        audio.volume = 1;
    }
}
