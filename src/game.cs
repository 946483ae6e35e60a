/*
 * Runs one driving level: it counts down a clock, watches parking flags set outside this class,
 * and ends the run on a win, crash, cargo loss or timeout. Update drives the countdown and a
 * second delay timer; when the car, and the trailer if isTrailer is ticked, are parked, it records
 * the next level as unlocked in PlayerPrefs and calls NextLevel, whose delay ends in LoadNewLevel
 * raising that level's clear flag. OnGUI reads these shared flags each frame to draw the HUD,
 * pause menu, level-clear and game-over panels in a 2048 by 1536 layout scaled to the screen. The
 * end methods also tell the Car found in Awake through its gameover field and methods.
 */
using UnityEngine;

[System.Serializable]
public class game : MonoBehaviour {
private bool restartLevel = false;
private bool nextLevel = false;
/// <summary>
/// Turns on the delay timer in Update; once an end method sets it, it stays on, so the timer keeps
/// cycling.
/// </summary>
private bool setTimer  = false;
/// <summary>
/// timer counts up to timerDelay seconds in Update, which sets the gap between a win and its clear
/// panel appearing.
/// </summary>
private float timer = 0.0f;public float timerDelay;
private bool runTimer = true;
public Texture backgroudimg;
public Texture backwindow;
public Texture backwindowText;
/// <summary>
/// Reference layout size; OnGUI scales every rect by screen size over these, and rect positions are
/// written as these values minus fixed offsets.
/// </summary>
public float originalWid = 2048;
public float originalHeig = 1536;
/// <summary>
/// Each flag, once set by LoadNewLevel, makes OnGUI draw that level's clear panel; only the flag
/// matching levelnumber is set.
/// </summary>
public bool Level1clear;public bool Level2clear;public bool Level3clear;public bool Level4clear;public bool Level5clear;public bool Level6clear;public bool Level7clear;public bool Level8clear;
/// <summary>
/// Name of a GUIStyle in the current skin, looked up when passed to GUI.Label through GUIStyle's
/// implicit string conversion; clear panels blank it and the nextLevel label resets it.
/// </summary>
private string Clear="clear";
/// <summary>
/// When true, OutOfTime writes the ShowAddfullscreen key; Start sets it true.
/// </summary>
public bool showaddfull;
private bool showpauseAdd;
/// <summary>
/// Seconds left on the level clock, set in the scene; Update counts it down and calls OutOfTime at
/// zero.
/// </summary>
public float timeLeft;
private int min;//minutes
/// <summary>
/// Picks which cleared key Update writes and which clear flag LoadNewLevel sets.
/// </summary>
public int levelnumber;
private int sec;//seconds
public GUISkin skin;//to set skin
/// <summary>
/// Each of these three end flags makes OnGUI draw the game-over panel.
/// </summary>
private bool outOfTime = false;
private bool crashed = false;
private bool cargoLost = false;
private GameObject trailerObject;
private GameObject carObject;
[HideInInspector] 
public bool carParked = false;		//controls actions after car has parked
[HideInInspector] 
public bool trailerParked = false;	//controls actions after trailer has parked
/// <summary>
/// Car on the object tagged car, told of each game end through its gameover field and methods.
/// </summary>
private Car jeep;
// Ticked in the scene of a level with a trailer, as levelnumber is set there.
public bool isTrailer;
[HideInInspector]
private bool help = false;
/// <summary>
/// Set by a crash, cargo loss or timeout; hides the HUD, camera switch and pause controls in OnGUI.
/// </summary>
public bool gameover;
/// <summary>
/// Button sounds here play only when the soundt key holds 1.
/// </summary>
public AudioSource buttonclicksound;public float sensitivitycontroladd;public int levelcount;public GUIStyle pausebutton;public GUIStyle playagainbutton;public GUIStyle NextLevelLoad; public GUIStyle homebutton;public GUIStyle moregamesbutton;public GUIStyle timestyle; public GUIStyle PauseLevel;public GUIStyle continuestylebutton;public GUIStyle homestylebutton;
/// <summary>
/// While true, Update skips the clock, the delay timer and the win checks entirely.
/// </summary>
public bool ispaused;
public bool usesound = false;
public int x1;
public int y1;
public int x2;
public int y2;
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

public bool showsetting=false;
public GUIStyle textstyle;
private Vector3 scale ;
public GUIStyle settingstyle;
/// <summary>
/// Overwritten in Start with the index of the last scene in the build.
/// </summary>
private int totalstages = 12;
public GUIStyle camswitch;
/// <summary>
/// Camera objects cycled by the switch button; the switch touches indices 0 to 4, so at least five
/// entries are needed.
/// </summary>
public GameObject[] camarray;
/// <summary>
/// Index of the active camera in camarray.
/// </summary>
public int camint;
/// <summary>
/// Looked up in Awake so jeep is set before Start and before other objects call the end methods;
/// with no object tagged car the GetComponent call throws.
/// </summary>
public void Awake(){
jeep = GameObject.FindGameObjectWithTag("car").GetComponent<Car>();
}
public void Start () {
showaddfull=true;sensitivitycontroladd = 1.0f;ispaused=false;Time.timeScale=1;gameover=false;camint = 0;
// usesound keeps its inspector value unless the soundt key exists, in which case 1 turns it on and
// any other value turns it off.
levelcount = Application.loadedLevel; if(PlayerPrefs.HasKey("soundt")){if(PlayerPrefs.GetInt("soundt")==1){usesound=true;}else{usesound=false;}}
// levelCount is the number of scenes in the build, so this is the last scene's index, e.g. 10
// scenes give 9.
totalstages = Application.levelCount;totalstages--;
// Only camarray[0] is switched on here; the others keep their state from the scene.
camarray[0].gameObject.SetActive(true);
}
public void Update () {
if(!ispaused) { 
// Minutes and seconds are taken before this frame's decrement, e.g. timeLeft 125.7 gives min 2 and
// sec 5, shown as 02:05.
min = (int)( timeLeft / 60 );
sec = (int)( timeLeft % 60 );
if (runTimer) {
	// On the frame the clock reaches or passes zero it is clamped to 0 and OutOfTime runs once,
	// because OutOfTime clears runTimer.
	if (timeLeft > 0) { timeLeft -= 1 * Time.deltaTime; }
	else {
		timeLeft = 0;
		OutOfTime();
	}
}
if (setTimer) {
	// After timerDelay seconds the timer resets and, on a win, LoadNewLevel raises the clear flag;
	// setTimer stays true, so this repeats every timerDelay seconds.
	if (timer < timerDelay) { timer += (1 * Time.deltaTime); }
	else {
		timer = 0;
		if (nextLevel) {LoadNewLevel();}
	}
}
// With a trailer both parked flags must be true; otherwise the car alone decides.
if (isTrailer) {
	// Level n writes the key for level n+1 as cleared, for n from 1 to 7; level 8 or any other
	// number writes nothing before NextLevel.
	if (carParked == true && trailerParked == true) {if(levelnumber == 1 ){PlayerPrefs.SetString("level2Cleared","true");PlayerPrefs.Save();}else if(levelnumber == 2){PlayerPrefs.SetString("level3Cleared","true");PlayerPrefs.Save();}else if(levelnumber == 3){PlayerPrefs.SetString("level4Cleared","true");PlayerPrefs.Save();}else if(levelnumber == 4){PlayerPrefs.SetString("level5Cleared","true");PlayerPrefs.Save();}else if(levelnumber == 5){PlayerPrefs.SetString("level6Cleared","true");PlayerPrefs.Save();}else if(levelnumber == 6){PlayerPrefs.SetString("level7Cleared","true");PlayerPrefs.Save();}else if(levelnumber ==7){PlayerPrefs.SetString("level8Cleared","true");PlayerPrefs.Save();}
		NextLevel();
	}
}
else {
	if (carParked == true) {if(levelnumber == 1 ){PlayerPrefs.SetString("level2Cleared","true");PlayerPrefs.Save();}else if(levelnumber == 2){PlayerPrefs.SetString("level3Cleared","true");PlayerPrefs.Save();}else if(levelnumber == 3){PlayerPrefs.SetString("level4Cleared","true");PlayerPrefs.Save();}else if(levelnumber == 4){PlayerPrefs.SetString("level5Cleared","true");PlayerPrefs.Save();}else if(levelnumber == 5){PlayerPrefs.SetString("level6Cleared","true");PlayerPrefs.Save();}else if(levelnumber == 6){PlayerPrefs.SetString("level7Cleared","true");PlayerPrefs.Save();}else if(levelnumber ==7){PlayerPrefs.SetString("level8Cleared","true");PlayerPrefs.Save();} 
		NextLevel();
	}
}
}
}//end
 
/// <summary>
/// Stops the clock, starts the delay timer and marks the run over here and on the car, then calls
/// the car's own OutOfTime.
/// </summary>
public void OutOfTime() {
		if(showaddfull)
		{
			PlayerPrefs.SetString("ShowAddfullscreen","true");
			showaddfull=false;
		}
outOfTime = true; showaddfull=true;
setTimer = true;
	restartLevel = true;
	runTimer = false;
	jeep.gameover = true;
	gameover = true;
	jeep.OutOfTime();
}
/// <summary>
/// Ends the run like a crash but plays no sound; OnGUI shows the same game-over screen.
/// </summary>
public void CargoLost() {
// Unlike OutOfTime, the car only gets its gameover flag set here.
jeep.gameover = true;
gameover = true;
	cargoLost = true;
	setTimer = true;
	restartLevel = true;
	runTimer = false;
}
/// <summary>
/// Plays this object's AudioSource only when the soundt key is 1, then ends the run; the car is
/// told only through its gameover field.
/// </summary>
public void Crashed() {
if(PlayerPrefs.GetInt("soundt")==1){ audio.Play();}
	crashed = true;
	setTimer = true;
	restartLevel = true;
	runTimer = false;
	jeep.gameover = true;
	gameover = true;
}
/// <summary>
/// Marks a win: the clock stops and the delay timer later calls LoadNewLevel, while gameover stays
/// false so the HUD remains.
/// </summary>
public void NextLevel() {
	nextLevel = true;
	setTimer = true;
	runTimer = false;
	jeep.Clear();
}
/// <summary>
/// Sets only the clear flag matching levelnumber, which OnGUI turns into that level's clear panel;
/// it loads no scene itself.
/// </summary>
public void LoadNewLevel () 
{
if(levelnumber==1){Level1clear = true; }if(levelnumber==2){Level2clear = true;}if(levelnumber==3){Level3clear = true;}if(levelnumber==4){Level4clear = true;}if(levelnumber==5){Level5clear = true;}if(levelnumber==6){Level6clear = true;}if(levelnumber==7){Level7clear = true;}if(levelnumber==8){Level8clear = true;}
}
/// <summary>
/// Panels are drawn in call order, so later ones cover earlier ones within a frame.
/// </summary>
public void OnGUI() {
///////////////////scaling for ui buttons etc etc///////////////////////
	scale.x = Screen.width/originalWid ; // calculate hor scale
	scale.y = Screen.height/originalHeig ; // calculate vert scale
	scale.z = 1 ;
	// Keeping the old matrix lets the end of OnGUI put it back, so GUI drawn by other scripts is
	// not scaled by this one.
	var svMat = GUI.matrix; // save current matrix
	// substitute matrix - only scale is altered from standard
	GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);
	//Scaling function end//////
	///////////////////////////////////////
GUI.skin = skin;
// Built from min and sec as computed by the last unpaused Update.
var levelTime = FormatTime();//displaying time 
if(!gameover){	
	// Cycles camint through camarray, wrapping to 0 past the end, and turns on only that camera
	// among the first five; e.g. with five cameras, camint 4 becomes 0, camarray[0] turns on and 1
	// to 4 turn off.
	if(GUI.Button(new Rect(originalWid-275,originalHeig-1549,288,288),"",camswitch)){camint+=1;if(camint>camarray.Length-1){camint=0;}switch(camint){case 0:camarray[0].gameObject.SetActive(true);camarray[1].gameObject.SetActive(false);camarray[2].gameObject.SetActive(false);camarray[3].gameObject.SetActive(false);camarray[4].gameObject.SetActive(false);break;case 1:camarray[1].gameObject.SetActive(true);camarray[0].gameObject.SetActive(false);camarray[2].gameObject.SetActive(false);camarray[3].gameObject.SetActive(false);camarray[4].gameObject.SetActive(false);break;case 2:camarray[2].gameObject.SetActive(true);camarray[0].gameObject.SetActive(false);camarray[1].gameObject.SetActive(false);camarray[3].gameObject.SetActive(false);camarray[4].gameObject.SetActive(false);break;case 3:camarray[3].gameObject.SetActive(true);camarray[0].gameObject.SetActive(false);camarray[1].gameObject.SetActive(false);camarray[2].gameObject.SetActive(false);camarray[4].gameObject.SetActive(false);break;case 4:camarray[4].gameObject.SetActive(true);camarray[0].gameObject.SetActive(false);camarray[1].gameObject.SetActive(false);camarray[2].gameObject.SetActive(false);camarray[3].gameObject.SetActive(false);break;}}
GUI.Label(new Rect(originalWid-1862,originalHeig-1483,100,100),levelTime,timestyle);
// Pausing sets timeScale to 0; Continue sets it back to 1, and so does Start, so a scene left while
// paused does not load frozen.
if(GUI.Button(new Rect(originalWid-2031,originalHeig-1512,149,162),"",pausebutton)){PlayerPrefs.SetString("ShowAddfullscreen","true");if(ispaused){ispaused=false;Time.timeScale=1;}else{ispaused=true;Time.timeScale=0;}}GUI.depth=0;
if(ispaused)
{
// Full-screen backdrop, window and title strip; the same three layers frame every panel below.
GUI.DrawTexture(new Rect(originalWid-2048,originalHeig-1550,2048,1550),backgroudimg);
GUI.DrawTexture(new Rect(originalWid-1800,originalHeig-1400,1600,1200),backwindow); 
GUI.DrawTexture(new Rect(originalWid-1630,originalHeig-1350,1270,65),backwindowText);
GUI.Label(new Rect(originalWid-1700,originalHeig-1200,850,230),"Game Pause",PauseLevel); 
if(GUI.Button(new Rect(originalWid-1367,originalHeig-950,664,237),"",continuestylebutton)){ispaused=false;Time.timeScale=1;}
// timeScale persists across scene loads, so it is reset before loading scene 0.
if(GUI.Button(new Rect(originalWid-1367,originalHeig-650,664,237),"",homestylebutton)){Time.timeScale=1;Application.LoadLevel(0);PlayerPrefs.SetString("ShowAddfullscreen","true");Debug.Log("Shwoadd Hoem Page");}
}//end pause
}//gameover
// Clear panels draw whenever their flag is set, even after game over, and each blanks the Clear
// style name for this frame.
if(Level1clear)
{					
Clear="";		
GUI.DrawTexture(new Rect(originalWid-2048,originalHeig-1550,2048,1550),backgroudimg);
GUI.DrawTexture(new Rect(originalWid-1800,originalHeig-1400,1600,1200),backwindow); 
GUI.DrawTexture(new Rect(originalWid-1630,originalHeig-1350,1270,65),backwindowText);
GUI.Label(new Rect(originalWid-1700,originalHeig-1200,850,230),"Level Clear",PauseLevel);
// Next loads build scene 3 for level 1; each other panel hard-codes its own target scene.
if(GUI.Button(new Rect(originalWid-1367,originalHeig-1024,664,237),"",NextLevelLoad)){if(PlayerPrefs.GetInt("soundt")==1){buttonclicksound.Play();}Application.LoadLevel(3);PlayerPrefs.SetString("ShowAddfullscreen","true");}
// Play again reloads the current scene by index, which rebuilds this object with its scene values.
if(GUI.Button(new Rect(originalWid-1367,originalHeig-765,664,237),"",playagainbutton)){if(PlayerPrefs.GetInt("soundt")==1){buttonclicksound.Play();}Application.LoadLevel(Application.loadedLevel);PlayerPrefs.SetString("ShowAddfullscreen","true");}
if(GUI.Button(new Rect(originalWid-1367,originalHeig-510,664,237),"",homestylebutton)){Time.timeScale=1;Application.LoadLevel(0);PlayerPrefs.SetString("ShowAddfullscreen","true");}
}

if(Level2clear)
{
Clear="";
GUI.DrawTexture(new Rect(originalWid-2048,originalHeig-1550,2048,1550),backgroudimg);
GUI.DrawTexture(new Rect(originalWid-1800,originalHeig-1400,1600,1200),backwindow); 
GUI.DrawTexture(new Rect(originalWid-1630,originalHeig-1350,1270,65),backwindowText);
GUI.Label(new Rect(originalWid-1700,originalHeig-1200,850,230),"Level Clear",PauseLevel);
if(GUI.Button(new Rect(originalWid-1367,originalHeig-1024,664,237),"",NextLevelLoad)){if(PlayerPrefs.GetInt("soundt")==1){buttonclicksound.Play();}Application.LoadLevel(4);PlayerPrefs.SetString("ShowAddfullscreen","true");}
if(GUI.Button(new Rect(originalWid-1367,originalHeig-765,664,237),"",playagainbutton)){if(PlayerPrefs.GetInt("soundt")==1){buttonclicksound.Play();}Application.LoadLevel(Application.loadedLevel);PlayerPrefs.SetString("ShowAddfullscreen","true");}
if(GUI.Button(new Rect(originalWid-1367,originalHeig-510,664,237),"",homestylebutton)){Time.timeScale=1;Application.LoadLevel(0);PlayerPrefs.SetString("ShowAddfullscreen","true");}
}

if(Level3clear)
{
Clear="";
GUI.DrawTexture(new Rect(originalWid-2048,originalHeig-1550,2048,1550),backgroudimg);
GUI.DrawTexture(new Rect(originalWid-1800,originalHeig-1400,1600,1200),backwindow); 
GUI.DrawTexture(new Rect(originalWid-1630,originalHeig-1350,1270,65),backwindowText);
GUI.Label(new Rect(originalWid-1700,originalHeig-1200,850,230),"Level Clear",PauseLevel);
if(GUI.Button(new Rect(originalWid-1367,originalHeig-1024,664,237),"",NextLevelLoad)){if(PlayerPrefs.GetInt("soundt")==1){buttonclicksound.Play();}Application.LoadLevel(5);PlayerPrefs.SetString("ShowAddfullscreen","true");}
if(GUI.Button(new Rect(originalWid-1367,originalHeig-765,664,237),"",playagainbutton)){if(PlayerPrefs.GetInt("soundt")==1){buttonclicksound.Play();}Application.LoadLevel(Application.loadedLevel);PlayerPrefs.SetString("ShowAddfullscreen","true");}
if(GUI.Button(new Rect(originalWid-1367,originalHeig-510,664,237),"",homestylebutton)){Time.timeScale=1;Application.LoadLevel(0);PlayerPrefs.SetString("ShowAddfullscreen","true");}
}

// Level 4's panel has only play again and home, in the two upper slots.
if(Level4clear)
{
Clear="";
GUI.DrawTexture(new Rect(originalWid-2048,originalHeig-1550,2048,1550),backgroudimg);
GUI.DrawTexture(new Rect(originalWid-1800,originalHeig-1400,1600,1200),backwindow); 
GUI.DrawTexture(new Rect(originalWid-1630,originalHeig-1350,1270,65),backwindowText);
GUI.Label(new Rect(originalWid-1700,originalHeig-1200,850,230),"Level Clear",PauseLevel);
if(GUI.Button(new Rect(originalWid-1367,originalHeig-1024,664,237),"",playagainbutton)){if(PlayerPrefs.GetInt("soundt")==1){buttonclicksound.Play();}Application.LoadLevel(Application.loadedLevel);PlayerPrefs.SetString("ShowAddfullscreen","true");}
if(GUI.Button(new Rect(originalWid-1367,originalHeig-765,664,237),"",homestylebutton)){Time.timeScale=1;Application.LoadLevel(0);PlayerPrefs.SetString("ShowAddfullscreen","true");} 
}

if(Level5clear)
{
Clear="";
GUI.DrawTexture(new Rect(originalWid-2048,originalHeig-1550,2048,1550),backgroudimg);
GUI.DrawTexture(new Rect(originalWid-1800,originalHeig-1400,1600,1200),backwindow); 
GUI.DrawTexture(new Rect(originalWid-1630,originalHeig-1350,1270,65),backwindowText);
GUI.Label(new Rect(originalWid-1700,originalHeig-1200,850,230),"Level Clear",PauseLevel);
if(GUI.Button(new Rect(originalWid-1367,originalHeig-1024,664,237),"",NextLevelLoad)){if(PlayerPrefs.GetInt("soundt")==1){buttonclicksound.Play();}Application.LoadLevel(6);PlayerPrefs.SetString("ShowAddfullscreen","true");}
if(GUI.Button(new Rect(originalWid-1367,originalHeig-765,664,237),"",playagainbutton)){if(PlayerPrefs.GetInt("soundt")==1){buttonclicksound.Play();}Application.LoadLevel(Application.loadedLevel);PlayerPrefs.SetString("ShowAddfullscreen","true");}
if(GUI.Button(new Rect(originalWid-1367,originalHeig-510,664,237),"",homestylebutton)){Time.timeScale=1;Application.LoadLevel(0); PlayerPrefs.SetString("ShowAddfullscreen","true");}
}

if(Level6clear)
{
Clear="";
GUI.DrawTexture(new Rect(originalWid-2048,originalHeig-1550,2048,1550),backgroudimg);
GUI.DrawTexture(new Rect(originalWid-1800,originalHeig-1400,1600,1200),backwindow); 
GUI.DrawTexture(new Rect(originalWid-1630,originalHeig-1350,1270,65),backwindowText);
GUI.Label(new Rect(originalWid-1700,originalHeig-1200,850,230),"Level Clear",PauseLevel);
if(GUI.Button(new Rect(originalWid-1367,originalHeig-1024,664,237),"",NextLevelLoad)){if(PlayerPrefs.GetInt("soundt")==1){buttonclicksound.Play();}Application.LoadLevel(7);PlayerPrefs.SetString("ShowAddfullscreen","true");}
if(GUI.Button(new Rect(originalWid-1367,originalHeig-765,664,237),"",playagainbutton)){if(PlayerPrefs.GetInt("soundt")==1){buttonclicksound.Play();}Application.LoadLevel(Application.loadedLevel);}
if(GUI.Button(new Rect(originalWid-1367,originalHeig-510,664,237),"",homestylebutton)){Time.timeScale=1;Application.LoadLevel(0);PlayerPrefs.SetString("ShowAddfullscreen","true");}
}

if(Level7clear)
{
Clear="";
GUI.DrawTexture(new Rect(originalWid-2048,originalHeig-1550,2048,1550),backgroudimg);
GUI.DrawTexture(new Rect(originalWid-1800,originalHeig-1400,1600,1200),backwindow); 
GUI.DrawTexture(new Rect(originalWid-1630,originalHeig-1350,1270,65),backwindowText);
GUI.Label(new Rect(originalWid-1700,originalHeig-1200,850,230),"Level Clear",PauseLevel);
if(GUI.Button(new Rect(originalWid-1367,originalHeig-1024,664,237),"",NextLevelLoad)){if(PlayerPrefs.GetInt("soundt")==1){buttonclicksound.Play();}Application.LoadLevel(8);PlayerPrefs.SetString("ShowAddfullscreen","true");}
if(GUI.Button(new Rect(originalWid-1367,originalHeig-765,664,237),"",playagainbutton)){if(PlayerPrefs.GetInt("soundt")==1){buttonclicksound.Play();}Application.LoadLevel(Application.loadedLevel);}
if(GUI.Button(new Rect(originalWid-1367,originalHeig-510,664,237),"",homestylebutton)){Time.timeScale=1;Application.LoadLevel(0);PlayerPrefs.SetString("ShowAddfullscreen","true");}
}


// Level 8's panel shows home first and play again second, with no next button.
if(Level8clear)
{
Clear="";
GUI.DrawTexture(new Rect(originalWid-2048,originalHeig-1550,2048,1550),backgroudimg);
GUI.DrawTexture(new Rect(originalWid-1800,originalHeig-1400,1600,1200),backwindow); 
GUI.DrawTexture(new Rect(originalWid-1630,originalHeig-1350,1270,65),backwindowText);
GUI.Label(new Rect(originalWid-1700,originalHeig-1200,850,230),"Level Clear",PauseLevel);
if(GUI.Button(new Rect(originalWid-1367,originalHeig-1024,664,237),"",homestylebutton)){Time.timeScale=1;Application.LoadLevel(0);PlayerPrefs.SetString("ShowAddfullscreen","true");}
if(GUI.Button(new Rect(originalWid-1367,originalHeig-765,664,237),"",playagainbutton)){if(PlayerPrefs.GetInt("soundt")==1){buttonclicksound.Play();}Application.LoadLevel(Application.loadedLevel);PlayerPrefs.SetString("ShowAddfullscreen","true");}
}

// Draws an empty label in the style named by Clear, then restores the name, so a clear panel drawn
// earlier in this frame leaves it blank only for this label.
if(nextLevel) 
{GUI.Label(new Rect(originalWid-1332,originalHeig-1211,538,142),"",Clear);			Clear="clear";
} 
// A crash, the clock running out and cargo loss all end on this screen.
if(crashed||outOfTime||cargoLost)
{
GUI.DrawTexture(new Rect(originalWid-2048,originalHeig-1550,2048,1550),backgroudimg);
GUI.DrawTexture(new Rect(originalWid-1800,originalHeig-1400,1600,1200),backwindow); 
GUI.DrawTexture(new Rect(originalWid-1630,originalHeig-1350,1270,65),backwindowText);
GUI.Label(new Rect(originalWid-1700,originalHeig-1200,850,230),"Game Over",PauseLevel);

// Opens an external store page; on this panel play again sits at the top, home in the middle and
// this button at the bottom.
if(GUI.Button(new Rect(originalWid-1367,originalHeig-525,664,237),"",moregamesbutton)){if(PlayerPrefs.GetInt("soundt")==1){buttonclicksound.Play();}Application.OpenURL("https://play.google.com/store/apps/developer?id=SampleStudio");}
if(GUI.Button(new Rect(originalWid-1367,originalHeig-1050,664,237),"",playagainbutton)){if(PlayerPrefs.GetInt("soundt")==1){buttonclicksound.Play();}Application.LoadLevel(Application.loadedLevel);PlayerPrefs.SetString("ShowAddfullscreen","true");}
if(GUI.Button(new Rect(originalWid-1367,originalHeig-790,664,237),"",homebutton)){if(PlayerPrefs.GetInt("soundt")==1){buttonclicksound.Play();}Application.LoadLevel(0);PlayerPrefs.SetString("ShowAddfullscreen","true");}
}
// Restores the matrix saved at the start of OnGUI.
GUI.matrix = svMat; // restore matrix before returning
}
/// <summary>
/// Zero-pads each part to two digits: min 3 and sec 7 give 03:07, min 12 and sec 45 give 12:45;
/// minutes above 99 print all their digits.
/// </summary>
public string FormatTime() {
	string timeStr;
	if (min < 10) { timeStr = "0" + min.ToString() + ":"; }
	else { timeStr = min.ToString() + ":"; }
	if (sec < 10) { timeStr += "0" + sec.ToString(); }
	else { timeStr += sec.ToString(); }
	return timeStr;
}
}
