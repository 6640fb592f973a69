/*
 * Draws the whole menu with immediate-mode GUI in a fixed 800x1280 layout scaled to the screen,
 * and has three views. When isPlay is false it shows the main buttons. When isPlay is true it
 * shows a mode picker. When isQuit is true it lays a quit dialog over either view. Sound and music
 * switches are kept in PlayerPrefs. Picking an unlocked mode writes "mode" and loads "GameScene".
 * Escape, read in Update, leaves the picker or opens the dialog.
 */
using System;
using UnityEngine;

[Serializable]
public class Menu : MonoBehaviour
{
	/// <summary>
	/// Every Rect below is in this 800x1280 space, and OnGUI scales it to the real screen.
	/// </summary>
	float native_width = 800;
	float native_height = 1280;

	public Texture bkgrnd;
	public Texture logo;
	public Texture quitBG;

	public GUIStyle yesBtn;
	public GUIStyle noBtn;

	/// <summary>
	/// When true, the dialog is drawn and only the main play button is hidden. The like, more,
	/// sound and music buttons still respond beneath it.
	/// </summary>
	bool isQuit;

	public Texture playBkgrnd;
	public Texture playMode;

	public GUIStyle playBtn;
	public GUIStyle likeBtn;
	public GUIStyle moreBtn;
	public GUIStyle soundBtn;
	public GUIStyle soundBtnOff;
	public GUIStyle musicBtn;
	public GUIStyle musicBtnOff;

	public GUIStyle challenger;
	public GUIStyle timeAttack;


	public Texture modeBG;
	public Texture[] modes;
	public GUIStyle playBtn2;

	public GUIStyle left;
	public GUIStyle right;


	public Texture bg;
	public Texture line;
	public Texture lockedLogo;

	public bool isPlay;

	/// <summary>
	/// Index of the mode card shown. The arrows wrap it over 0..modes.Length-1, and only 0 through
	/// 5 have a branch that draws something.
	/// </summary>
	public int i;

	public Texture title;
	public Texture title_sound;
	public Texture game_mode;






	
	/// <summary>
	/// Music starts only when the "musicOff" preference is 0; a missing key reads as 0, so a first
	/// run plays. The "admob_banner" and "admob_inter" objects must exist in the scene, or Find
	/// returns null and the call throws.
	/// </summary>
	public virtual void  Start ()
	{
		
		if (PlayerPrefs.GetInt ("musicOff") == 0) {
			audio.loop = true;
			audio.Play ();	
		}
		GameObject.Find("admob_banner").SendMessage("RequestBanner");
		GameObject.Find("admob_inter").SendMessage("RequestInterstitial");
	}
	
	 
	public virtual void  Update ()
	{
		// Escape in the picker returns to the main view. Otherwise it opens the quit dialog, and
		// pressing it again leaves the dialog open.
		if (Input.GetKeyDown (KeyCode.Escape)) {
	
			if(isPlay) isPlay = false;
			else isQuit = true;	
			}
	
	
	}
	
	 
	public virtual void  OnGUI ()
	{

		// Screen.width is an int divided by a float, so the result is fractional. For example, a
		// 400x640 screen gives rx = ry = 0.5, so Rect(100,575,...) lands at (50,287.5).
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		
		// The matrix must be set before any drawing, because each GUI call below is positioned
		// through it.
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1));


		GUI.DrawTexture (new Rect (0, 0, native_width, native_height), bg);
		GUI.DrawTexture (new Rect (10, 200, 763, 367), title);
		GUI.DrawTexture (new Rect (715, 960, 92, 328), title_sound);


		if (!isPlay) {
			if (!isQuit && GUI.Button (new Rect (100, 575, 396, 95), "", playBtn))
				isPlay = true;
			if (GUI.Button (new Rect (720, 1200, 88, 84), "", likeBtn))
				Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.hoopshot");
			if (GUI.Button (new Rect (230, 680, 396, 95), "", moreBtn))
				Application.OpenURL ("https://play.google.com/store/apps/dev?id=0000000000000000000");
			// Each toggle reads its preference every frame and draws one of two styles in the same
			// spot. A click writes the opposite value, so the other style shows next. A missing
			// key reads 0, meaning on.
			if (PlayerPrefs.GetInt ("soundOff") == 0 && GUI.Button (new Rect (720, 980, 88, 84), "", soundBtn))
				PlayerPrefs.SetInt ("soundOff", 1);
			if (PlayerPrefs.GetInt ("soundOff") == 1 && GUI.Button (new Rect (720, 980, 88, 84), "", soundBtnOff))
				PlayerPrefs.SetInt ("soundOff", 0);
			if (PlayerPrefs.GetInt ("musicOff") == 0 && GUI.Button (new Rect (720, 1090, 88, 84), "", musicBtn)) {
				PlayerPrefs.SetInt ("musicOff", 1);
				// Start checks "musicOff" only once, so the audio is stopped or started here to
				// follow the switch.
				audio.Stop ();
                }
			if (PlayerPrefs.GetInt ("musicOff") == 1 && GUI.Button (new Rect (720, 1090, 88, 84), "", musicBtnOff)) {
				PlayerPrefs.SetInt ("musicOff", 0);
				audio.Play ();
                }

		}
		if (isPlay) {
			// The full-size background covers the main view's textures drawn earlier this frame.
			GUI.DrawTexture(new Rect(0,0,native_width,native_height),modeBG);
			GUI.DrawTexture(new Rect(50,100,710,126),game_mode);	
				
			
			// Card 0 has no unlock check. Play writes i+1, here 1, to "mode" before loading the
			// scene.
			if(i==0){
			GUI.DrawTexture(new Rect(85,220,605,681), modes[i]);
                if(GUI.Button(new Rect(210,940,396,95),"",playBtn2)){
					PlayerPrefs.SetInt("mode", 1);
					Application.LoadLevel("GameScene");
				}
			}
			
			if(i==1){
				// Cards 1–5 show play only when "modeN" (N = i+1) is 1. A value of 0, or a missing
				// key, draws the card with the line and the locked logo instead. Any other value
				// draws nothing.
				if(PlayerPrefs.GetInt("mode2")==1){
				GUI.DrawTexture(new Rect(85,220,605,681), modes[i]);
				if(GUI.Button(new Rect(210,940,396,95),"",playBtn2)){
					PlayerPrefs.SetInt("mode", 2);
					Application.LoadLevel("GameScene");
				}
				}
				else if(PlayerPrefs.GetInt("mode2")==0){
					GUI.DrawTexture(new Rect(85,220,605,681), modes[i]);
					GUI.DrawTexture(new Rect(125,350,550,530),line);
					GUI.DrawTexture(new Rect(200,900,383,163), lockedLogo);
                }

			}
			
			if(i==2){
				if(PlayerPrefs.GetInt("mode3")==1){
					GUI.DrawTexture(new Rect(85,220,605,681), modes[i]);
					if(GUI.Button(new Rect(210,940,396,95),"",playBtn2)){
					PlayerPrefs.SetInt("mode", 3);
					Application.LoadLevel("GameScene");
					}
				}	
				else if(PlayerPrefs.GetInt("mode3")==0){
					GUI.DrawTexture(new Rect(85,220,605,681), modes[i]);
					GUI.DrawTexture(new Rect(125,350,550,530),line);
					GUI.DrawTexture(new Rect(200,900,383,163), lockedLogo);
				}
	
			}
			
			if(i==3){
				if(PlayerPrefs.GetInt("mode4")==1){
					GUI.DrawTexture(new Rect(85,220,605,681), modes[i]);
					if(GUI.Button(new Rect(210,940,396,95),"",playBtn2)){
					PlayerPrefs.SetInt("mode", 4);
					Application.LoadLevel("GameScene");	
					}
				}	
				else if(PlayerPrefs.GetInt("mode4")==0){
					GUI.DrawTexture(new Rect(85,220,605,681), modes[i]);
					GUI.DrawTexture(new Rect(125,350,550,530),line);
					GUI.DrawTexture(new Rect(200,900,383,163), lockedLogo);
				}
	
			}
			
			if(i==4){
				if(PlayerPrefs.GetInt("mode5")==1){
					GUI.DrawTexture(new Rect(85,220,605,681), modes[i]);
					if(GUI.Button(new Rect(210,940,396,95),"",playBtn2)){
					PlayerPrefs.SetInt("mode", 5);
					Application.LoadLevel("GameScene");
					}
				}	
				else if(PlayerPrefs.GetInt("mode5")==0){
					GUI.DrawTexture(new Rect(85,220,605,681), modes[i]);
					GUI.DrawTexture(new Rect(125,350,550,530),line);
					 GUI.DrawTexture(new Rect(200,900,383,163), lockedLogo);
				}
	
			}
			
			if(i==5){
				if(PlayerPrefs.GetInt("mode6")==1){
					GUI.DrawTexture(new Rect(85,220,605,681), modes[i]);
					if(GUI.Button(new Rect(210,940,396,95),"",playBtn2)){
					PlayerPrefs.SetInt("mode", 6);
					Application.LoadLevel("GameScene");
					}
				}
				else if(PlayerPrefs.GetInt("mode6")==0){
					GUI.DrawTexture(new Rect(85,220,605,681), modes[i]);
					GUI.DrawTexture(new Rect(125,350,550,530),line);
					GUI.DrawTexture(new Rect(200,900,383,163),lockedLogo);
				}
				
			}
			// With six modes, left at 0 goes to 5 and right at 5 goes to 0.
			if(GUI.Button(new Rect(5,500,93,112),"",left)){
				if(i>0) i--;
				else if(i==0) i = modes.Length-1;
			}
			if(GUI.Button(new Rect(680,500,93,112),"",right)){
				if(i<modes.Length-1) i++;
				else if(i==modes.Length-1) i = 0;
			}
				
			
			// Releasing Escape also returns to the main view.
			if (Input.GetKeyUp(KeyCode.Escape)) isPlay = false;	
		}
		
		
		
		// The dialog is checked last, so it draws on top of either view. No clears only isQuit.
		if (isQuit) {
			GUI.DrawTexture (new Rect (85, 370, 616, 298), quitBG);
			if (GUI.Button (new Rect (200, 550, 99, 44), "", yesBtn))
				Application.Quit ();
			if (GUI.Button (new Rect (485, 550, 99, 44), "", noBtn))
				isQuit = false;
		}
		
	}

}
