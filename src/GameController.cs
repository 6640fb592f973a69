/*
 * Runs one session of a timed ball-shooting game. Start reads the saved stage ("mode") and spawns
 * that stage's backdrop and four tagged balls. Update counts down each round and slides the hoop,
 * and OnGUI draws the HUD and the pause, win, game-over and stage-complete overlays. All three
 * share the overlay flags, the round timer fields and Time.timeScale, which Update and the buttons
 * set to 0 to freeze play and to 1 to resume it. When time runs out Update ends the round; the win
 * overlay's continue button then raises target, shortens time, restarts the clock, calls
 * Reposition and starts moveBasket, while stage progress is stored in PlayerPrefs and applied by
 * reloading the scene.
 */
using UnityEngine;
using System.Collections;

public class GameController : MonoBehaviour
{
	/// <summary>
	/// Design resolution. OnGUI lays out every rectangle in this 800x1280 space and scales it to
	/// the real screen.
	/// </summary>
	private float native_width = 800; 
	private float native_height = 1280;

	/// <summary>
	/// Overlay flags: paused, game over and round won. The HUD is drawn only while all three are
	/// false.
	/// </summary>
	public bool isgp;
	public bool isgo;
	public bool isWin;

	public GUIStyle pauseBtn;

	public Texture pauseBG;
	public Texture pauseLogo;
	public Texture winLogo;
	public Texture goLogo;

	public GUIStyle contBtn;
	public GUIStyle resumeBtn;
	public GUIStyle menuBtn, restartBtn;

	public Texture stick;

	public GUIStyle scoreTxt, timeText, trgtText;
	public Texture HScoreLogo;
	public GUIStyle HScoreText;

	public Texture scoreBG;
	public Texture timeBG;


	public GUIStyle scoreTitle;
	public GUIStyle targetTitle;

	public Texture endLVL;
	public GUIStyle contLBtn;
	public Texture bg;

	/// <summary>
	/// Static, so it is shared by every instance and keeps its value across scene loads; Start sets
	/// it back to 0. The continue button never resets it, so each round's target is compared
	/// against the running total for the whole stage.
	/// </summary>
	[System.NonSerialized]
	public static int score = 0;

	/// <summary>
	/// durationR counts up from the round's start and ends the round once it reaches time; seconds
	/// counts down only to drive the on-screen clock.
	/// </summary>
	float durationR;
	float seconds;
	float time;
	/// <summary>
	/// Target score for the current round. Its value also identifies the round: the continue chain
	/// and Update's check for 440 both key off it.
	/// </summary>
	int target = 0;
	/// <summary>
	/// basketMove is switched on by moveBasket and off when a round ends; moveLeft holds the hoop's
	/// current direction.
	/// </summary>
	bool basketMove;
	bool moveLeft;
	/// <summary>
	/// Lets one click of continue advance exactly one round; Update sets it back to true at the end
	/// of every round.
	/// </summary>
	bool changeTrig = true;

	public GameObject BG1,BG2,BG3,BG4,BG5,BG6;
	public GameObject BG1B,BG2B,BG3B,BG4B,BG5B,BG6B;
	/// <summary>
	/// Instances spawned by Start. Reposition finds them again through their tags, not through
	/// these fields.
	/// </summary>
	GameObject ball1,ball2,ball3,ball4;
	public GameObject ballPre1,ballPre2,ballPre3,ballPre4,ballPre5;
	GameObject BG,BGB;

	public bool levelComplete = false;

	public TextMesh timeTXT;

	public AudioClip buzz;

	public GameObject uad;	

	/// <summary>
	/// Time.timeScale carries over into a newly loaded scene, and the stage-complete button reloads
	/// this scene while it is still 0, so it is reset to 1 here before play begins.
	/// </summary>
	public void Start ()
	{
		Time.timeScale = 1;
		// GetInt returns 0 when the key is absent, so on a first run this marks stage 1 as
		// unlocked.
		if(PlayerPrefs.GetInt("levelUnlocked") == 0)
			PlayerPrefs.SetInt("levelUnlocked", 1);
		score = 0;
		isgo = false;
		isWin = false;
		isgp = false;
		seconds = 40;
		time = 40;
		target = 45;
		Time.timeScale = 1;
		if(PlayerPrefs.GetInt("musicOff") == 0)
		{
			audio.loop = true;
			audio.Play();
		}	
		// Each stage pairs a background with one ball prefab, and stages 1 and 6 both use
		// ballPre1. The four balls always spawn at the same spots Reposition later restores. A
		// mode outside 1 to 6 spawns nothing at all.
		if(PlayerPrefs.GetInt("mode") == 1)
		{

			BG = (GameObject)Instantiate(BG1, new Vector3(1.213274f,-0.792799f,4.490077f), Quaternion.identity);
			BGB = (GameObject)Instantiate(BG1B, new Vector3(1.213274f,-0.792799f,5.686754f), Quaternion.identity);
			ball1 = (GameObject)GameObject.Instantiate(ballPre1, new Vector3(0.3333004f,-2.70898f,-2.490666f), Quaternion.identity);
			ball2 = (GameObject)GameObject.Instantiate(ballPre1, new Vector3(1.833069f,-2.70898f,-2.490666f), Quaternion.identity);
			ball3 = (GameObject)GameObject.Instantiate(ballPre1, new Vector3(1.32304f,-2.70898f,-2.490666f), Quaternion.identity);
			ball4 = (GameObject)GameObject.Instantiate(ballPre1, new Vector3(0.8254717f,-2.70898f,-2.490666f), Quaternion.identity);
			ball1.tag="ball1";
			ball2.tag="ball2";
			ball3.tag="ball3";
			ball4.tag="ball4";
		}
		else if(PlayerPrefs.GetInt("mode") == 2)
		{
			BG = (GameObject)Instantiate(BG2, new Vector3(1.213274f,-0.792799f,4.490077f), Quaternion.identity);
			BGB = (GameObject)Instantiate(BG2B, new Vector3(1.213274f,-0.792799f,5.686754f), Quaternion.identity);
			ball1 = (GameObject)GameObject.Instantiate(ballPre4, new Vector3(0.3333004f,-2.70898f,-2.490666f), Quaternion.identity);
			ball2 = (GameObject)GameObject.Instantiate(ballPre4, new Vector3(1.833069f,-2.70898f,-2.490666f), Quaternion.identity);
			ball3 = (GameObject)GameObject.Instantiate(ballPre4, new Vector3(1.32304f,-2.70898f,-2.490666f), Quaternion.identity);
			ball4 = (GameObject)GameObject.Instantiate(ballPre4, new Vector3(0.8254717f,-2.70898f,-2.490666f), Quaternion.identity);
			ball1.tag="ball1";
			ball2.tag="ball2";
			ball3.tag="ball3";
			ball4.tag="ball4";
		}
		else if(PlayerPrefs.GetInt("mode") == 3)
		{
			BG = (GameObject)Instantiate(BG3, new Vector3(1.213274f,-0.792799f,4.490077f), Quaternion.identity);
			BGB = (GameObject)Instantiate(BG3B, new Vector3(1.213274f,-0.792799f,5.686754f), Quaternion.identity);
			ball1 = (GameObject)GameObject.Instantiate(ballPre3, new Vector3(0.3333004f,-2.70898f,-2.490666f), Quaternion.identity);
			ball2 = (GameObject)GameObject.Instantiate(ballPre3, new Vector3(1.833069f,-2.70898f,-2.490666f), Quaternion.identity);
			ball3 = (GameObject)GameObject.Instantiate(ballPre3, new Vector3(1.32304f,-2.70898f,-2.490666f), Quaternion.identity);
			ball4 = (GameObject)GameObject.Instantiate(ballPre3, new Vector3(0.8254717f,-2.70898f,-2.490666f), Quaternion.identity);
			ball1.tag="ball1";
			ball2.tag="ball2";
			ball3.tag="ball3";
			ball4.tag="ball4";
		}
		else if(PlayerPrefs.GetInt("mode") == 4)
		{
			BG = (GameObject)Instantiate(BG4, new Vector3(1.213274f,-0.792799f,4.490077f), Quaternion.identity);
			BGB = (GameObject)Instantiate(BG4B, new Vector3(1.213274f,-0.792799f,5.686754f), Quaternion.identity);
			ball1 = (GameObject)GameObject.Instantiate(ballPre2, new Vector3(0.3333004f,-2.70898f,-2.490666f), Quaternion.identity);
			ball2 = (GameObject)GameObject.Instantiate(ballPre2, new Vector3(1.833069f,-2.70898f,-2.490666f), Quaternion.identity);
			ball3 = (GameObject)GameObject.Instantiate(ballPre2, new Vector3(1.32304f,-2.70898f,-2.490666f), Quaternion.identity);
			ball4 = (GameObject)GameObject.Instantiate(ballPre2, new Vector3(0.8254717f,-2.70898f,-2.490666f), Quaternion.identity);
			ball1.tag="ball1";
			ball2.tag="ball2";
			ball3.tag="ball3";
			ball4.tag="ball4";
		}
		else if(PlayerPrefs.GetInt("mode") == 5)
		{
			BG = (GameObject)Instantiate(BG5, new Vector3(1.213274f,-0.792799f,4.490077f), Quaternion.identity);
			BGB = (GameObject)Instantiate(BG5B, new Vector3(1.213274f,-0.792799f,5.686754f), Quaternion.identity);
			ball1 = (GameObject)GameObject.Instantiate(ballPre5, new Vector3(0.3333004f,-2.70898f,-2.490666f), Quaternion.identity);
			ball2 = (GameObject)GameObject.Instantiate(ballPre5, new Vector3(1.833069f,-2.70898f,-2.490666f), Quaternion.identity);
			ball3 = (GameObject)GameObject.Instantiate(ballPre5, new Vector3(1.32304f,-2.70898f,-2.490666f), Quaternion.identity);
			ball4 = (GameObject)GameObject.Instantiate(ballPre5, new Vector3(0.8254717f,-2.70898f,-2.490666f), Quaternion.identity);
			ball1.tag="ball1";
			ball2.tag="ball2";
			ball3.tag="ball3";
			ball4.tag="ball4";
		}
		else if(PlayerPrefs.GetInt("mode") == 6)
		{
			BG = (GameObject)Instantiate(BG6, new Vector3(1.213274f,-0.792799f,4.490077f), Quaternion.identity);
			BGB = (GameObject)Instantiate(BG6B, new Vector3(1.213274f,-0.792799f,5.686754f), Quaternion.identity);
			ball1 = (GameObject)GameObject.Instantiate(ballPre1, new Vector3(0.3333004f,-2.70898f,-2.490666f), Quaternion.identity);
			ball2 = (GameObject)GameObject.Instantiate(ballPre1, new Vector3(1.833069f,-2.70898f,-2.490666f), Quaternion.identity);
			ball3 = (GameObject)GameObject.Instantiate(ballPre1, new Vector3(1.32304f,-2.70898f,-2.490666f), Quaternion.identity);
			ball4 = (GameObject)GameObject.Instantiate(ballPre1, new Vector3(0.8254717f,-2.70898f,-2.490666f), Quaternion.identity);
			ball1.tag="ball1";
			ball2.tag="ball2";
			ball3.tag="ball3";
			ball4.tag="ball4";
		}
	}

	public void  Update ()
	{
		// Everything below halts while play is frozen. Because the round-end block sets timeScale
		// to 0 itself, it runs only once per round.
		if(Time.timeScale != 0)
		{
			if(Input.GetKeyUp(KeyCode.Escape))
			{
				// Escape pauses exactly as the on-screen pause button does.
				Time.timeScale = 0;
				isgp = true;
			}

			durationR += Time.deltaTime;
			seconds -= Time.deltaTime;
			// Rounded for display; for example, 12.6 seconds left shows as 13.
			timeTXT.text = Mathf.RoundToInt(seconds).ToString(); 

			// A win needs the running score to reach the target, otherwise it is game over.
			// Reaching 440, the last round's target, skips the win overlay and goes straight to
			// the stage-complete screen. In either case the uad object is sent a call_uad message,
			// which SendMessage delivers to any method of that name on its scripts.
			if(durationR >= time)
			{
				audio.PlayOneShot(buzz,3);
				Time.timeScale = 0;
				// Re-arms the continue chain and stops the hoop until moveBasket starts it again.
				changeTrig = true;
				basketMove = false;

				if(score >= target)
				{
					if(target == 440)
						levelComplete = true;
					else
						isWin = true;
					uad.SendMessage("call_uad");
					Debug.Log("Nach k dekha");
				}
				else if(score < target)
				{
					isgo = true;
					uad.SendMessage("call_uad");
					Debug.Log("Nach k dekha");
				}
			}

			if(basketMove)
			{
				// The hoop moves 0.005 units per frame rather than per second, so its speed
				// depends on the frame rate. It reverses once it passes the bounds checked below:
				// below 0.75 it heads right, above 1.64 it heads left.
				if(moveLeft)
				{
					Vector3 hoopPos = GameObject.Find("hoop_final").transform.position;
					hoopPos.x -= 0.005f;
					GameObject.Find("hoop_final").transform.position = hoopPos;
				}
				else if(!moveLeft)
				{
					Vector3 hoopPos = GameObject.Find("hoop_final").transform.position;
					hoopPos.x += 0.005f;
					GameObject.Find("hoop_final").transform.position = hoopPos;

				}
				if(GameObject.Find("hoop_final").transform.position.x < 0.75f)
					moveLeft = false;
				if(GameObject.Find("hoop_final").transform.position.x > 1.64f)
					moveLeft = true;

			}
		}

	}

	public void OnGUI()
	{
		//setting screen resolution
		float rx = Screen.width / native_width; 
		float ry = Screen.height / native_height;	
		
		// For example, on a 400x640 screen rx and ry are both 0.5, so a button laid out at
		// (220,590) is drawn at (110,295).
		GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));

		// The backdrop is drawn first, so every later texture and label appears on top of it.
		GUI.DrawTexture(new Rect(0,0,native_width,native_height),bg);
		
		if(isgp == false && isgo == false && isWin == false)
		{
			
			if (GUI.Button (new Rect (30,160,107,107), "", pauseBtn)) 
			{
				isgp = true;
				Time.timeScale = 0;
				
			}

			GUI.DrawTexture(new Rect(215,240,110,117), scoreBG);
			GUI.DrawTexture(new Rect(500,240,110,117), scoreBG);

			GUI.Label(new Rect(220,170,100,100), "SCORE", scoreTitle);
			GUI.Label(new Rect(505,170,100,100), "TARGET", targetTitle);
			
			// The score label moves 10 units right once the score exceeds 20.
			if(score > 20)
				GUI.Label(new Rect(220,240,100,100), ""+score, scoreTxt);
			else
				GUI.Label(new Rect(210,240,100,100), ""+score, scoreTxt);		
			GUI.Label(new Rect(505,240,100,100), ""+target, trgtText);

		}
		
		// levelComplete is part of this test but not of the HUD test above, so when it alone is
		// set the HUD draws first and pauseBG then covers it.
		if(isgp == true || isgo == true || isWin == true || levelComplete == true)
		{
			
			GUI.DrawTexture(new Rect(0,0,native_width,native_height), pauseBG);
			
			if(isWin == true)
			{
				
				GUI.DrawTexture(new Rect(80,150,673,228), winLogo);
				
				if (GUI.Button (new Rect (220,590,403,92), "", menuBtn)) 
				{
					Time.timeScale = 1;
					isgp = false;
					Application.LoadLevel("Menu");
				}

				if (GUI.Button (new Rect (220,690,403,92), "", restartBtn)) 
				{
					Time.timeScale = 1;
					isgp = false;
					Application.LoadLevel("GameScene");
				}


				// Each if below tests the current target, and changeTrig ensures at most one of
				// them fires per click. For example, at target 45 the first block sets target 80
				// and time 30 and clears changeTrig, so the target == 80 block right after it is
				// skipped. Rounds run 45 in 40s, then 80/30, 125/25, 170/25, 220/20, 250/17,
				// 300/15, 340/15, 370/10, 400/20 and 440/15.
				if (GUI.Button (new Rect (220,790,403,92), "", contBtn)) 
				{
					if(PlayerPrefs.GetInt("musicOff") == 0)
					audio.Play();

					if(target == 45 && changeTrig == true)
					{
						changeTrig = false;
						target = 80;
						time = 30;
						seconds = time;
						durationR = 0;

						// moveBasket makes the hoop move five seconds into the new round, and
						// Reposition recentres the hoop and sets the balls back at rest.
						StartCoroutine(moveBasket());
						Reposition();

					}
					
					if(target == 80 && changeTrig == true)
					{
						changeTrig = false;
						target = 125;
						time = 25;
						seconds = time;
						durationR = 0;
						
						StartCoroutine(moveBasket());
						Reposition();

					}
					
					if(target == 125 && changeTrig == true)
					{

						changeTrig = false;
						target = 170;
						time = 25;
						seconds = time;
						durationR = 0;
						
						StartCoroutine(moveBasket());
						Reposition();

					}
					
					if(target == 170 && changeTrig == true)
					{
						changeTrig = false;
						target = 220;
						time = 20;
						seconds = time;
						durationR = 0;
						
						StartCoroutine(moveBasket());
						Reposition();

					}
				

					if(target == 220 && changeTrig == true)
					{
						changeTrig = false;

						target = 250;
						time = 17;
						seconds = time;
						durationR = 0;
						
						StartCoroutine(moveBasket());
						Reposition();

					}
					
					if(target == 250 && changeTrig == true)
					{

						changeTrig = false;
						target = 300;
						time = 15;
						seconds = time;
						durationR = 0;
						
						StartCoroutine(moveBasket());
						Reposition();

					}
					
					if(target == 300 && changeTrig == true)
					{
						changeTrig = false;
						target = 340;
						time = 15;
						seconds = time;
						durationR = 0;
						
						StartCoroutine(moveBasket());
						Reposition();

					}
					
					if(target == 340 && changeTrig == true)
					{
						changeTrig = false;
						target = 370;
						time = 10;
						seconds = time;
						durationR = 0;
						
						StartCoroutine(moveBasket());
						Reposition();

					}
					
					if(target == 370 && changeTrig == true)
					{
						changeTrig = false;
						target = 400;
						time = 20;
						seconds = time;
						durationR = 0;
						
						StartCoroutine(moveBasket());
						Reposition();

					}



					if(target == 400 && changeTrig == true)
					{
						changeTrig = false;
						target = 440;
						time = 15;
						seconds = time;
						durationR = 0;
						
						StartCoroutine(moveBasket());
						Reposition();
					}

					if(target == 440 && changeTrig == true)
					{
						Debug.Log("End!!");
						levelComplete = true;
						Time.timeScale = 0;
					}
					// Unfreezes play and hides the win overlay, so Update's timer runs the new
					// round.
					Time.timeScale = 1;
					isWin = false;
				}
				
			}

			if(levelComplete == true)
			{
				// Drawn over pauseBG. Play stays frozen at timeScale 0 until the button reloads
				// the scene.
				GUI.DrawTexture(new Rect(0,0,native_width,native_height), endLVL);
				if (GUI.Button (new Rect (220,790,403,92), "", contLBtn)) 
				{
					// Unlocks the stage after the one just completed ("mode") and selects it, then
					// reloads the scene so Start spawns that stage; "levelUnlocked" only ever rises.
					// At 6 no branch matches and the same stage reloads.
					if(PlayerPrefs.GetInt("mode") == 1)
					{	
						if(PlayerPrefs.GetInt("levelUnlocked") < 2) PlayerPrefs.SetInt("levelUnlocked", 2);
						PlayerPrefs.SetInt("mode2", 1);
						PlayerPrefs.SetInt("mode", 2);
					}
					else if(PlayerPrefs.GetInt("mode") == 2)
					{
						if(PlayerPrefs.GetInt("levelUnlocked") < 3) PlayerPrefs.SetInt("levelUnlocked", 3);
						PlayerPrefs.SetInt("mode3", 1);
						PlayerPrefs.SetInt("mode", 3);
					}
					else if(PlayerPrefs.GetInt("mode") == 3)
					{
						if(PlayerPrefs.GetInt("levelUnlocked") < 4) PlayerPrefs.SetInt("levelUnlocked", 4);
						PlayerPrefs.SetInt("mode4", 1);
						PlayerPrefs.SetInt("mode", 4);
					}
					else if(PlayerPrefs.GetInt("mode") == 4)
					{
						if(PlayerPrefs.GetInt("levelUnlocked") < 5) PlayerPrefs.SetInt("levelUnlocked", 5);
						PlayerPrefs.SetInt("mode5", 1);
						PlayerPrefs.SetInt("mode", 5);
					}
					else if(PlayerPrefs.GetInt("mode") == 5)
					{
						if(PlayerPrefs.GetInt("levelUnlocked") < 6) PlayerPrefs.SetInt("levelUnlocked", 6);
						PlayerPrefs.SetInt("mode6", 1);
						PlayerPrefs.SetInt("mode", 6);
					}


					Application.LoadLevel("GameScene");
				}
			}

			if(isgo == true)
			{
				GUI.DrawTexture(new Rect(120,80,608,328), goLogo);

				GUI.DrawTexture(new Rect (220, 400, 384, 231), HScoreLogo);

				// Runs on every OnGUI call while the game-over overlay is shown, but writes only
				// when the current score beats the stored best.
				if(PlayerPrefs.GetInt("HScore") < score)
				PlayerPrefs.SetInt("HScore", score);

				GUI.Label(new Rect(360,520,100,100), ""+PlayerPrefs.GetInt("HScore"), HScoreText);
				
				if (GUI.Button (new Rect (220,700,403,92), "", menuBtn)) 
				{
					// timeScale is restored before the load because it carries over into the next
					// scene.
					Time.timeScale = 1;
					isgp = false;
					Application.LoadLevel("Menu");
				}
				if (GUI.Button (new Rect (220,800,403,92), "", restartBtn)) 
				{
					Time.timeScale = 1;
					isgp = false;
					Application.LoadLevel("GameScene");
				}
			}
			
			// Resume clears isgp and sets timeScale back to 1, so Update continues the same round
			// from where it stopped.
			if(isgp == true)
			{
				
				GUI.DrawTexture(new Rect(30,350,759,121), pauseLogo);
				
				if (GUI.Button (new Rect (230,533,403,92), "", menuBtn)) 
				{
					Time.timeScale = 1;
					isgp = false;
					Application.LoadLevel("Menu");
				}
				
				if (GUI.Button (new Rect (230,630,403,92), "", restartBtn)) 
				{
					Time.timeScale = 1;
					isgp = false;
					Application.LoadLevel("GameScene");
				}
				
				if (GUI.Button (new Rect (230,730,403,92), "", resumeBtn)) 
				{
					// Resume checks "musicOff", as Start does.
					if(PlayerPrefs.GetInt("musicOff") == 0)
					audio.Play();
					isgp = false;
					Time.timeScale = 1;
				}
			}
		}
	}

	/// <summary>
	/// WaitForSeconds counts scaled time, so pauses and round-end freezes stretch the five-second
	/// delay before basketMove turns on.
	/// </summary>
	public IEnumerator moveBasket ()
	{
		yield return new WaitForSeconds(5);
		Debug.Log("Basket moving!!");
		basketMove = true;
	}

	/// <summary>
	/// Recentres the hoop at x 1.190253, inside the 0.75 to 1.64 band Update bounces it in, and
	/// returns the four balls to the spots Start spawned them at. It zeroes their linear and
	/// angular velocity, makes them non-kinematic and freezes rotation. The hoop is found by name
	/// and the balls by tag, so this depends on Start having tagged them.
	/// </summary>
	public void Reposition()
	{
			Vector3 hoopPos = GameObject.Find("hoop_final").transform.position;
			hoopPos.x = 1.190253f;
			GameObject.Find("hoop_final").transform.position = hoopPos;

		GameObject.FindWithTag("ball1").transform.position = new Vector3(0.3333004f,-2.70898f,-2.490666f);
		GameObject.FindWithTag("ball2").transform.position = new Vector3(1.833069f,-2.70898f,-2.490666f);
		GameObject.FindWithTag("ball3").transform.position = new Vector3(1.32304f,-2.70898f,-2.490666f);
		GameObject.FindWithTag("ball4").transform.position = new Vector3(0.8254717f,-2.70898f,-2.490666f);
		if(GameObject.FindWithTag("ball1").rigidbody.velocity != Vector3.zero)GameObject.FindWithTag("ball1").rigidbody.velocity = Vector3.zero;
		if(GameObject.FindWithTag("ball2").rigidbody.velocity != Vector3.zero)GameObject.FindWithTag("ball2").rigidbody.velocity = Vector3.zero;
		if(GameObject.FindWithTag("ball3").rigidbody.velocity != Vector3.zero)GameObject.FindWithTag("ball3").rigidbody.velocity = Vector3.zero;
		if(GameObject.FindWithTag("ball4").rigidbody.velocity != Vector3.zero)GameObject.FindWithTag("ball4").rigidbody.velocity = Vector3.zero;

		GameObject.FindWithTag("ball4").rigidbody.isKinematic = false; 
		GameObject.FindWithTag("ball3").rigidbody.isKinematic = false;
		GameObject.FindWithTag("ball2").rigidbody.isKinematic = false;
		GameObject.FindWithTag("ball1").rigidbody.isKinematic = false;

		if(GameObject.FindWithTag("ball1").rigidbody.angularVelocity != Vector3.zero)GameObject.FindWithTag("ball1").rigidbody.angularVelocity = Vector3.zero;
		if(GameObject.FindWithTag("ball2").rigidbody.angularVelocity != Vector3.zero)GameObject.FindWithTag("ball2").rigidbody.angularVelocity = Vector3.zero;
		if(GameObject.FindWithTag("ball3").rigidbody.angularVelocity != Vector3.zero)GameObject.FindWithTag("ball3").rigidbody.angularVelocity = Vector3.zero;
		if(GameObject.FindWithTag("ball4").rigidbody.angularVelocity != Vector3.zero)GameObject.FindWithTag("ball4").rigidbody.angularVelocity = Vector3.zero;

		GameObject.FindWithTag("ball4").rigidbody.freezeRotation = true; 
		GameObject.FindWithTag("ball3").rigidbody.freezeRotation = true;
		GameObject.FindWithTag("ball2").rigidbody.freezeRotation = true;
		GameObject.FindWithTag("ball1").rigidbody.freezeRotation = true;
	}
}
