/*
 * Runs a scene with a speech bubble that appears 4 s after start and then steps through four
 * language-specific images every 5 s. Each frame, Update checks two static flags set elsewhere,
 * clears the one it finds, and starts either AgainEvent, which ends in the Keep scene, or
 * FailEvent, which zeroes stored progress and ends in GiveUp. Escape or Menu freezes time and
 * shows the ExitCollect panel. Its two buttons restore time and then either quit the application
 * or close the panel.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class iGUICode_Fail : MonoBehaviour {
	
	static iGUICode_Fail instance;
	
	[HideInInspector]public iGUI.iGUIImage Talk;
	[HideInInspector]public iGUI.iGUIImage Effect;

	public bool EffectOn;

	public Texture2D[] frames;
	
	public float framesPerSecond = 10f;

	[HideInInspector]public iGUI.iGUIContainer ExitCollect;

	[HideInInspector]public iGUI.iGUIImage ExitColButton;
	[HideInInspector]public iGUI.iGUIImage ReColButton;
	
	[HideInInspector]public iGUI.iGUIImage ExitPan;
	public Texture2D ExitPanImg;
	public Texture2D ExitPanImgEng;
	
	[HideInInspector]public iGUI.iGUIRoot root1;

	/// <summary>
	/// Static fields keep their values across a scene load, so Start clears them each time the
	/// scene opens.
	/// </summary>
	public static bool SmokeChAttack;
	public static bool SmokeChAttackNone;

	public int SmokeStopDay;

	public Texture TalkImg01Kor;
	public Texture TalkImg02Kor;
	public Texture TalkImg03Kor;
	public Texture TalkImg04Kor;
	
	public Texture TalkImg01Eng;
	public Texture TalkImg02Eng;
	public Texture TalkImg03Eng;
	public Texture TalkImg04Eng;

	public bool TalkOn;
	/// <summary>
	/// Index 0–3 of the current speech image; TalkOnF advances it.
	/// </summary>
	public int TalkNum;

	/// <summary>
	/// Set once an Again or Fail event starts, so the delayed bubble in Start is not shown over it.
	/// </summary>
	public bool PanOn;

	public static bool StartOn;
	
	public void Awake () { instance = this; }
	public static iGUICode_Fail getInstance () { return instance; }
	
	public IEnumerator Start(){
		
		StartOn = false;

		PanOn = false;

		Talk.enabled = false;

		EffectOn = false;		
		Effect.enabled = false;

		TalkOn = false;
		TalkNum = 0;

		if(Intro.LanguageKor){
			ExitPan.image = ExitPanImg;
		}else{
			ExitPan.image = ExitPanImgEng;
		}

		ExitCollect.enabled = false;

		SmokeChAttack = false;
		SmokeChAttackNone = false;

		// If an event began during these 4 s, PanOn is already true and the bubble stays hidden.
		yield return new WaitForSeconds(4);

		if(PanOn == false){
			Talk.enabled = true;
			TalkOn = true;
		}
		
	}
	
	public void Update(){

		if(EffectOn){
			
			// The frame index comes from global time, not from when EffectOn was set. For example,
			// at 2.35 s and 10 fps the index is 23, and 23 mod 8 frames gives frame 7.
			int index = (int)(Time.time * framesPerSecond);
			index = index % frames.Length;
			
			Effect.image = frames[index];
		}

		// Each flag is cleared as it is read, so its coroutine starts only once. Because of the
		// else, a Fail flag set in the same frame as an Again flag waits until the next frame.
		if(true == SmokePan01.SmokingAgain){
			SmokePan01.SmokingAgain = false;
			PanOn = true;
			StartCoroutine(AgainEvent());			

		}else if(true == SmokePan02.SmokingFail){
			SmokePan02.SmokingFail = false;			
			PanOn = true;
			StartCoroutine(FailEvent());
		}

		// TalkOn works as a handshake: Update clears it here, and TalkOnF sets it again after 5 s,
		// so only one TalkOnF runs at a time.
		if(true == TalkOn){
			TalkOn = false;
			StartCoroutine(TalkOnF());
		}

		if(Intro.LanguageKor){
			
			if(0 == TalkNum){
				Talk.image = TalkImg01Kor;
				
			}else if(1 == TalkNum){
				Talk.image = TalkImg02Kor;
				
			}else if(2 == TalkNum){
				Talk.image = TalkImg03Kor;
				
			}else if(3 == TalkNum){
				Talk.image = TalkImg04Kor;
			}			

		}else{
			
			if(0 == TalkNum){
				Talk.image = TalkImg01Eng;
				
			}else if(1 == TalkNum){
				Talk.image = TalkImg02Eng;
				
			}else if(2 == TalkNum){
				Talk.image = TalkImg03Eng;
				
			}else{
				Talk.image = TalkImg04Eng;
			}				
		}

		if(Input.GetKey(KeyCode.Menu) || Input.GetKey(KeyCode.Escape) )
		{
			ExitCollect.enabled = true;
			// WaitForSeconds counts scaled time, so with timeScale at 0 every coroutine here
			// stalls until a button sets it back to 1.
			Time.timeScale = 0;

		}	

		
		
	}

	public IEnumerator TalkOnF(){	

		yield return new WaitForSeconds(5);

		// Counts 0, 1, 2, 3 and then wraps to 0.
		if(TalkNum <= 2){
			TalkNum++;
		}else{
			TalkNum = 0;

		}

		TalkOn = true;

	}
	
	/// <summary>
	/// Takes 8 s in all: wait 1 s, set the flags, wait 2 s, set the particle flag, wait 5 s, then
	/// load Keep.
	/// </summary>
	public IEnumerator AgainEvent(){

		Talk.enabled = false;

		yield return new WaitForSeconds(1);
		FailCH.SmokeStopAgaian = true;

		SmokeChAttackNone = true;

		yield return new WaitForSeconds(2);

		AgainEffect.AgainParticle_On = true;

		yield return new WaitForSeconds(5);
		Application.LoadLevel("Keep");
	}
	
	public IEnumerator FailEvent(){

		Talk.enabled = false;

		// Stores only the day of the month, a value from 1 to 31.
		SmokeStopDay = System.DateTime.Now.Day;	
		
		PlayerPrefs.SetInt("SmokeStopDay",SmokeStopDay);

		Intro.SmokeStopStart = 0;

		PlayerPrefs.SetInt("SmokeStopStart",0);

		PlayerPrefs.SetInt("DayStickCount",0);

		PlayerPrefs.SetInt("PackStickCount",0);
		
		PlayerPrefs.SetInt("PackPrice",0);	

		yield return new WaitForSeconds(1);

		FailCH.SmokeStopFail = true;
		SmokeChAttack = true;

		PlayerPrefs.SetInt("TargetDay01",0);
		
		PlayerPrefs.SetInt("TargetDay02",0);
		
		PlayerPrefs.SetInt("TargetDay03",0);

		PlayerPrefs.SetInt("TargetDay04",0);
		
		PlayerPrefs.SetInt("TargetDay05",0);
		
		PlayerPrefs.SetInt("TargetDay06",0);
		
		PlayerPrefs.SetInt("TargetDay07",0);
		
		Intro.TargetDay01 = 0;
		
		Intro.TargetDay02 = 0;
		
		Intro.TargetDay03 = 0;

		Intro.TargetDay04 = 0;
		
		Intro.TargetDay05 = 0;
		
		Intro.TargetDay06 = 0;
		
		Intro.TargetDay07 = 0;	

		PlayerPrefs.GetInt("Start_year",0);
		PlayerPrefs.GetInt("Start_mon",0);
		PlayerPrefs.GetInt("Start_day",0);
		PlayerPrefs.GetInt("Start_hour",0);
		PlayerPrefs.GetInt("Start_min",0);
		PlayerPrefs.GetInt("Start_sec",0);

		Intro.Start_year = 0;
		Intro.Start_mon = 0;
		Intro.Start_day = 0;
		Intro.Start_hour = 0;
		Intro.Start_min = 0;
		Intro.Start_sec = 0;
		
		int WomenDamage = PlayerPrefs.GetInt("WomenDamage");
		
		// GetInt also gives 0 for a missing key, so a WomenDamage that was never set triggers the
		// flag as well.
		if(0 == WomenDamage){
			WomenDamageM.WomenDamageOn = true;
		}
	
		// The frame effect starts 4 s after the event begins and runs for 7 s before GiveUp loads.
		yield return new WaitForSeconds(3);
		Effect.enabled = true;
		EffectOn = true;
		yield return new WaitForSeconds(7);
		Application.LoadLevel("GiveUp");

	}

	public System.Collections.IEnumerator ReColButton_Click (iGUI.iGUIImage caller){
		
		Intro.ButtonSoundOn = true;

		// This must come before the waits below, because with timeScale still at 0 they would
		// never finish.
		Time.timeScale = 1;
		
		ReColButton.scaleTo(new Vector2(0.8f,0.8f),0f, 0.1f,iTweeniGUI.EaseType.linear);
		yield return new WaitForSeconds(0.1f);
		ReColButton.scaleTo(new Vector2(1f,1f),0f, 0.1f,iTweeniGUI.EaseType.linear);

		yield return new WaitForSeconds(0.5f);
		Application.Quit();
		
	}
	
	public System.Collections.IEnumerator ExitColButton_Click (iGUI.iGUIImage caller){
		
		Intro.ButtonSoundOn = true;

		Time.timeScale = 1;

		ExitColButton.scaleTo(new Vector2(0.8f,0.8f),0f, 0.1f,iTweeniGUI.EaseType.linear);
		yield return new WaitForSeconds(0.1f);
		ExitColButton.scaleTo(new Vector2(1f,1f),0f, 0.1f,iTweeniGUI.EaseType.linear);
		
		yield return new WaitForSeconds(0.5f);
		// Hiding the panel after timeScale is restored lets the paused coroutines run again.
		ExitCollect.enabled = false;
		
	}
	
	public void Main () {}
	
}
