/*
 * Draws the main menu with Unity's immediate-mode GUI, laid out on a fixed 2048x1536 canvas and
 * rescaled to the screen every frame. While the static boatselect flag is false it shows one large
 * boat button that loads scene 1 and then tries to show a fullscreen ad. Otherwise it shows a back
 * button and an eight-slot level grid, with slots unlocked by PlayerPrefs "levelNCleared" strings.
 * Awake seeds PlayerPrefs defaults before the first frame, and Start shows any ad a level left
 * pending.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class MainMenu : MonoBehaviour {
	
	public GoogleMobileAdsDemoScript admobCallInstance;
	public Texture2D BGtexture;
	public Texture2D BG2texture;
	public GUIStyle speedboat;
	public GUISkin gamelevelskins;
	public GUIStyle MoreGamebtnstyle;
	public GUIStyle settingstyle;
	public GUIStyle lockbuttonstyle;
	public GUIStyle menusettings;
	public GUIStyle textstyle;
	/// <summary>
	/// Static, so its value outlives this component across scene loads; true switches OnGUI from
	/// the boat button to the level grid.
	/// </summary>
	public static bool boatselect=false;
	public GUIStyle backbuttonstyle;	
	public GUIStyle Unlockbuttonstyle;	

	public AudioClip Buttonclicksound;
	public bool sound;
	/// <summary>
	/// Every Rect in OnGUI uses this reference size; for example, a 1024x768 screen gives a scale
	/// of 0.5, so the 979-wide boat button draws 489.5 pixels wide.
	/// </summary>
	public float originalWid=2048;
	public float originalHeig=1536;
	private Vector3 scale;
	public int x3;
	public int y3;
	public int x4;
	public int y4;
	public int x5;
	public int y5;
	public int x6;
	public int y6;
	public int x7;
	public int y7;
	public int x8;
	public int y8;
	public int y9;
	public int x9;
	
	public int[] xvalues;
	public int[] yvalues;
	public bool showsettings=false;
	/// <summary>
	/// Start overwrites this with Application.levelCount minus one, so a build with 9 scenes gives
	/// 8.
	/// </summary>
	private int totalstages=12;
	private int unlockedStages;

	public int dummyvar;
	private bool isloading;
	public GUIStyle loadingstyle;
	void Awake()
	{
		// Unity Ads is initialized only where the SDK reports support; both ad call sites fall
		// back to the AdMob interstitial when no Unity ad is ready.
		if (Advertisement.isSupported)
        {
            Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
        }
	
		Application.targetFrameRate = 60;
		
		// A nonzero "Restart" hides the menu for this load by deactivating its GameObject, then
		// resets the flag to 0 so the next load shows it again; a missing key is seeded with 0.
		if(PlayerPrefs.HasKey("Restart"))
		{
		   if(PlayerPrefs.GetInt("Restart")==0)
		   {}
			else
			{
				this.gameObject.SetActive(false);
				PlayerPrefs.SetInt("Restart",0);
			}
		}
		else
		{
			PlayerPrefs.SetInt("Restart",0);
		}
		
		// "soundt" equal to 1 means sound is on; a missing key defaults to on and is stored. The
		// sound field also gates the button click clip.
		if(PlayerPrefs.HasKey("soundt"))
		{
			if(PlayerPrefs.GetInt("soundt")==1)
			{
				audio.Play();
				sound=true;
			}
			else
			{
				sound=false;
			}
		}
		else
		{
			PlayerPrefs.SetInt("soundt",1);
			audio.Play();
			sound=true;
		}
		
		// On first run the stage-unlock value is seeded with 1, and dummyvar mirrors the stored
		// value.
		if(PlayerPrefs.HasKey("UnlockStageboat11"))
			dummyvar=PlayerPrefs.GetInt("UnlockStageboat11");
			else
		{
			PlayerPrefs.SetInt("UnlockStageboat11",1);
			dummyvar=1;
		}

		
	}

	void Start () 
	{	showAds();
		isloading=false;
		
		totalstages=Application.levelCount;
		totalstages=totalstages-1;
		
	}
	
	void OnGUI()
	{


		scale.x = Screen.width / originalWid; 
		scale.y = Screen.height/ originalHeig; 
		scale.z = 1;
		// Restoring this at the end of OnGUI keeps the scaling from leaking into other scripts'
		// GUI drawing.
		Matrix4x4 svMat = GUI.matrix; // save current matrix
		// substitute matrix - only scale is altered from standard
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);


		//background
		GUI.DrawTexture(new Rect(0,0,originalWid,originalHeig),BGtexture);

		//background2
		GUI.DrawTexture(new Rect(320,14,1439,335),BG2texture);


			if(boatselect!=true)
			{
			if(showsettings)
			{
				// While settings are open, the remaining controls in this pass draw disabled and
				// ignore clicks.
				GUI.enabled=false;
			}
			 if(GUI.Button(new Rect(originalWid-889,originalHeig-500,979,509),"",speedboat))
			{
				unlockedStages=PlayerPrefs.GetInt("UnlockStageboat11");
				
				
					if(sound)
					{
				AudioSource.PlayClipAtPoint(Buttonclicksound,transform.position);
					}
				
				
				Application.LoadLevel(1);
				
				
				// Unity Ads is preferred, and AdMob is used when no Unity ad is ready, the same
				// fallback that showAds uses.
				if(Advertisement.IsReady())
                {
                    Advertisement.Show();
                }
                else
                {
                    admobCallInstance.ShowInterstitial();
                }
				
			}

			}

			else
			{
				//back button

				if(GUI.Button(new Rect(originalWid-1993,originalHeig-278,239,230),"",backbuttonstyle))
				{
					boatselect=false;
				}

				//level 1

				if(GUI.Button(new Rect(originalWid-1800,originalHeig-1200,323,377),"",gamelevelskins.customStyles[1]))
				{
					// Level 1 is always open; the level N button loads scene N+1.
					Application.LoadLevel(2);
				}

			// A slot unlocks only when the stored string is exactly "true"; any other value or a
			// missing key draws the locked style customStyles[0] with no action.
			if(PlayerPrefs.GetString("level2Cleared")=="true")
			{
				if(GUI.Button(new Rect(originalWid-1400,originalHeig-1200,323,377),"",gamelevelskins.customStyles[2]))
												{
					Application.LoadLevel(3);
				}
			}
			else
			{
				if(GUI.Button(new Rect(originalWid-1400,originalHeig-1200,323,377),"",gamelevelskins.customStyles[0]))
																	{
					
				}
			}

			if(PlayerPrefs.GetString("level3Cleared")=="true")
			{
				if(GUI.Button(new Rect(originalWid-1000,originalHeig-1200,323,377),"",gamelevelskins.customStyles[3]))
												{
					Application.LoadLevel(4);
				}
			}
			else
			{
				if(GUI.Button(new Rect(originalWid-1000,originalHeig-1200,323,377),"",gamelevelskins.customStyles[0]))
																	{
					
				}
			}

			if(PlayerPrefs.GetString("level4Cleared")=="true")
			{
				if(GUI.Button(new Rect(originalWid-600,originalHeig-1200,323,377),"",gamelevelskins.customStyles[4]))
												{
					Application.LoadLevel(5);
				}
			}
			else
			{
				if(GUI.Button(new Rect(originalWid-600,originalHeig-1200,323,377),"",gamelevelskins.customStyles[0]))
																	{
				}
			}


				// Slots 5 to 8 draw the locked style with no action in both branches, whatever
				// their cleared flag holds.
				if(PlayerPrefs.GetString("level5Cleared")=="true")
				{
					if(GUI.Button(new Rect(originalWid-1800,originalHeig-800,323,377),"",gamelevelskins.customStyles[0]))
											{
						
					}
				}
				else
				{
					if(GUI.Button(new Rect(originalWid-1800,originalHeig-800,323,377),"",gamelevelskins.customStyles[0]))
																		{
						
					}
				}

				if(PlayerPrefs.GetString("level6Cleared")=="true")
				{
					if(GUI.Button(new Rect(originalWid-1400,originalHeig-800,323,377),"",gamelevelskins.customStyles[0]))
											{
						
					}
				}
				else
				{
					if(GUI.Button(new Rect(originalWid-1400,originalHeig-800,323,377),"",gamelevelskins.customStyles[0]))
																		{
						
					}
				}

				if(PlayerPrefs.GetString("level7Cleared")=="true")
				{
					if(GUI.Button(new Rect(originalWid-1000,originalHeig-800,323,377),"",gamelevelskins.customStyles[0]))
											{
						
					}
				}
				else
				{
					if(GUI.Button(new Rect(originalWid-1000,originalHeig-800,323,377),"",gamelevelskins.customStyles[0]))
																		{
						
					}
				}

				if(PlayerPrefs.GetString("level8Cleared")=="true")
				{
					if(GUI.Button(new Rect(originalWid-600,originalHeig-800,323,377),"",gamelevelskins.customStyles[0]))
											{
						
					}
				}
				else
				{
					if(GUI.Button(new Rect(originalWid-600,originalHeig-800,323,377),"",gamelevelskins.customStyles[0]))
																		{
						
					}
				}



				}



		GUI.matrix = svMat; // restore matrix
	}

		// A level writes "ShowAddfullscreen" when it ends or is left; the menu shows one fullscreen
		// ad for it, the way the boat button does, and clears the flag.
		void showAds()
		{
		if(PlayerPrefs.GetString("ShowAddfullscreen")=="true")
		{
			if(Advertisement.IsReady())
			{
				Advertisement.Show();
			}
			else
			{
				admobCallInstance.ShowInterstitial();
			}
			// Clearing the flag means each request from a level produces a single ad.
			PlayerPrefs.SetString("ShowAddfullscreen","false");
		}
	}

}
