/*
 * Runs an eight-button tap game on an iGUI screen, with free tapping outside the timed mode. Start
 * resets all state, picks Korean or English textures and, on first play, shows a manual with time
 * frozen. Click handlers mostly raise flags (hit, bar add or drain, GameMode), and FixedUpdate
 * reads them on the next physics step to start the matching coroutines, so the two must agree on
 * which flags they set and clear. In timed mode RandomButtonF lights one random button per round,
 * with less time per round as AttackNum grows. A correct tap scores, while a wrong tap or no tap
 * drains HitBarNum; when it reaches zero, GameOverF stores the high score in PlayerPrefs and shows
 * the results panel.
 */
using System;
using UnityEngine;
using iGUI;
using System.Collections;
public class iGUICode_Attack : MonoBehaviour
{
	[HideInInspector]
	public iGUIImage Manual;
	[HideInInspector]
	public iGUIImage Manual2;
	[HideInInspector]
	public iGUILabel HitScore;
	[HideInInspector]
	public iGUILabel HitHighScore;
	[HideInInspector]
	public iGUIContainer Results;
	[HideInInspector]
	public iGUIImage ResultPan;
	public Texture2D ResultPanImgEng;
	public Texture2D ResultPanImgKor;
	[HideInInspector]
	public iGUIImage DamageHit;
	[HideInInspector]
	public iGUIContainer HitUI;
	[HideInInspector]
	public iGUIProgressBar HitBar;
	[HideInInspector]
	public iGUIContainer HitEffect;
	[HideInInspector]
	public iGUILabel HitCount;
	[HideInInspector]
	public iGUIContainer Option;
	[HideInInspector]
	public iGUIContainer AttackTouch;
	[HideInInspector]
	public iGUIImage image1;
	[HideInInspector]
	public iGUIRoot root1;
	[HideInInspector]
	public iGUIImage Attack01;
	[HideInInspector]
	public iGUIImage Attack02;
	[HideInInspector]
	public iGUIImage Attack03;
	[HideInInspector]
	public iGUIImage Attack04;
	[HideInInspector]
	public iGUIImage Attack05;
	[HideInInspector]
	public iGUIImage Attack06;
	[HideInInspector]
	public iGUIImage Attack07;
	[HideInInspector]
	public iGUIImage Attack08;
	[HideInInspector]
	public iGUIImage AttackClean;
	[HideInInspector]
	public iGUIImage Attack01Hits;
	[HideInInspector]
	public iGUIImage Attack02Hits;
	[HideInInspector]
	public iGUIImage Attack03Hits;
	[HideInInspector]
	public iGUIImage Attack04Hits;
	[HideInInspector]
	public iGUIImage Attack05Hits;
	[HideInInspector]
	public iGUIImage Attack06Hits;
	[HideInInspector]
	public iGUIImage Attack07Hits;
	[HideInInspector]
	public iGUIImage Attack08Hits;
	/// <summary>
	/// Per-button requests for a hit flash. Click handlers raise them, and FixedUpdate clears each
	/// one before starting the button's HitsF coroutine, so one tap gives one flash.
	/// </summary>
	public bool Attack01Hit = false;
	public bool Attack02Hit = false;
	public bool Attack03Hit = false;
	public bool Attack04Hit = false;
	public bool Attack05Hit = false;
	public bool Attack06Hit = false;
	public bool Attack07Hit = false;
	public bool Attack08Hit = false;
	public Texture2D AttackButtonImgNull;
	public Texture2D AttackButtonImg01;
	public Texture2D AttackButtonImg02;
	[NonSerialized]
	public static bool GameMode;
	/// <summary>
	/// Tracks the last GameMode value FixedUpdate acted on, so GameModeStartF and GameModeStopF
	/// each start once per change of GameMode.
	/// </summary>
	public bool GameModeStart;
	[NonSerialized]
	public static int AttackNum;
	[HideInInspector]
	public iGUIImage SetButton;
	public bool GameStart = false;
	/// <summary>
	/// The lit button in timed mode: 1 to 8, or 0 when none is lit. A correct tap resets it to 0,
	/// so a second tap on the same button counts as wrong.
	/// </summary>
	public int HitButtobNum;
	/// <summary>
	/// Busy flag for RandomButtonF. FixedUpdate starts a round only while it is false, and the
	/// coroutine clears it at its end, so rounds follow one another without overlapping.
	/// </summary>
	public bool RandomButton = false;
	/// <summary>
	/// While true, FixedUpdate keeps starting rounds. It is set 1 s after GameModeStartF begins and
	/// cleared by GameModeStopF.
	/// </summary>
	public bool RandomStart = false;
	/// <summary>
	/// Lit time per round, chosen in FixedUpdate from AttackNum: up to 10 gives 1.3 s, 35 gives 1
	/// s, 60 gives 0.7 s and 141 or more gives 0.47 s. RandomButtonF reads it when its wait begins.
	/// </summary>
	public float RandomButtonDelayTime;
	public bool ButtonImgChange = false;
	public Texture2D HitImg01;
	public Texture2D HitImg02;
	[NonSerialized]
	private static iGUICode_Attack instance;
	/// <summary>
	/// Life bar: starts at 25, gains 1 per correct tap while at most 50 (so the top is 51), and
	/// loses 2 per wrong tap or missed round. From 25, thirteen misses in a row reach -1 and end
	/// the game.
	/// </summary>
	public int HitBarNum;
	/// <summary>
	/// One-shot requests consumed by FixedUpdate. Several wrong taps within one physics step
	/// collapse into a single -2.
	/// </summary>
	public bool HitBarNumADD = false;
	public bool HitBarNumDead = false;
	/// <summary>
	/// Set when a button lights and cleared by a correct tap. If still set when the round ends, the
	/// round counts as a miss.
	/// </summary>
	public bool HitMiss;
	[NonSerialized]
	public static bool GameOver;
	public int UserHiScore;
	[NonSerialized]
	public static bool Manual2On;
	public Texture2D ManualEng;
	public Texture2D ManualKor;
	public Texture2D ManualEng2;
	public Texture2D ManualKor2;
	[HideInInspector]
	public iGUIContainer ExitCollect;
	[HideInInspector]
	public iGUIImage ExitColButton;
	[HideInInspector]
	public iGUIImage ReColButton;
	[HideInInspector]
	public iGUIImage ExitPan;
	public Texture2D ExitPanImg;
	public Texture2D ExitPanImgEng;
	[HideInInspector]
	public iGUIImage StartMassege;
	public Texture2D SetButtonEng;
	public Texture2D SetButtonKor;
	/// <summary>
	/// Sets the singleton in Awake, so other objects can call getInstance from their own Start.
	/// </summary>
	void Awake()
	{
		instance = this;
	}
	public static iGUICode_Attack getInstance()
	{
		return instance;
	}
	IEnumerator Start()
	{
		// PlayerPrefs.GetInt returns 0 when the key has never been written, so a first run starts
		// with a best of 0.
		UserHiScore = PlayerPrefs.GetInt("UserHighScore");
		Manual2On = false;
		RandomStart = false;
		GameOver = false;
		HitMiss = false;
		HitBarNum = 25;
		HitBarNumADD = false;
		HitBarNumDead = false;
		ExitCollect.enabled = false;
		HitUI.enabled = false;
		StartMassege.enabled = false;
		GameStart = false;
		ButtonImgChange = false;
		GameMode = false;
		GameModeStart = false;
		AttackNum = 0;
		Attack01Hit = false;
		Attack02Hit = false;
		Attack03Hit = false;
		Attack04Hit = false;
		Attack05Hit = false;
		Attack06Hit = false;
		Attack07Hit = false;
		Attack08Hit = false;
		Attack01.image = AttackButtonImgNull;
		Attack02.image = AttackButtonImgNull;
		Attack03.image = AttackButtonImgNull;
		Attack04.image = AttackButtonImgNull;
		Attack05.image = AttackButtonImgNull;
		Attack06.image = AttackButtonImgNull;
		Attack07.image = AttackButtonImgNull;
		Attack08.image = AttackButtonImgNull;
		Attack01Hits.enabled = false;
		Attack02Hits.enabled = false;
		Attack03Hits.enabled = false;
		Attack04Hits.enabled = false;
		Attack05Hits.enabled = false;
		Attack06Hits.enabled = false;
		Attack07Hits.enabled = false;
		Attack08Hits.enabled = false;
		Manual2.enabled = false;
		AttackTouch.enabled = true;
		Results.enabled = false;

		// Kor
		if(Intro.LanguageKor == true)
		{
			// Textures are chosen once here, so changing Intro.LanguageKor later does not update
			// this screen until it is loaded again.
			Manual.image = ManualKor;
			Manual2.image = ManualKor2;
			ExitPan.image = ExitPanImg;
			SetButton.image = SetButtonKor;
			ResultPan.image = ResultPanImgKor;
		}
			// Eng
		else
		{
			Manual.image = ManualEng;
			Manual2.image = ManualEng2;
			ExitPan.image = ExitPanImgEng;
			SetButton.image = SetButtonEng;
			ResultPan.image = ResultPanImgEng;
		}

		// Waits 1 s before checking whether to show the first-play manual.
		yield return new WaitForSeconds(1);
		if(Intro.FirstHitGame == 0)
		{
			GameStartBox.TouchOff = true;
			Intro.ButtonSoundOn = true;
			Manual.enabled = true;
			// With timeScale at 0, FixedUpdate stops running and scaled WaitForSeconds calls stall
			// until Manual_Click restores it.
			Time.timeScale = 0;
		}

		yield break;
	}
	void FixedUpdate()
	{
		print (GameStartBox.TouchOff);
		HitEffect.enabled = true;
		// Starts the next round as soon as the previous RandomButtonF has cleared RandomButton.
		if(RandomButton == false && RandomStart == true)
		{
			RandomButton = true;
			StartCoroutine(RandomButtonF());
		}
		// Shows the lit texture only on the button whose number equals HitButtobNum; when it is 0,
		// every button shows the blank texture.
		if(GameMode == true)
		{
			SetButton.enabled = false;
			if(HitButtobNum == 1)
				Attack01.image = AttackButtonImg01;
			else
				Attack01.image = AttackButtonImgNull;
			
			if(HitButtobNum == 2)
				Attack02.image = AttackButtonImg01;
			else
				Attack02.image = AttackButtonImgNull;

			if(HitButtobNum == 3)
				Attack03.image = AttackButtonImg01;
			else
				Attack03.image = AttackButtonImgNull;
			
			if(HitButtobNum == 4)
				Attack04.image = AttackButtonImg01;
			else
				Attack04.image = AttackButtonImgNull;
			
			if(HitButtobNum == 5)
				Attack05.image = AttackButtonImg01;
			else
				Attack05.image = AttackButtonImgNull;
			
			if(HitButtobNum == 6)
				Attack06.image = AttackButtonImg01;
			else
				Attack06.image = AttackButtonImgNull;
			
			if(HitButtobNum == 7)
				Attack07.image = AttackButtonImg01;
			else
				Attack07.image = AttackButtonImgNull;
			
			if(HitButtobNum == 8)
				Attack08.image = AttackButtonImg01;
			else
				Attack08.image = AttackButtonImgNull;
		}
		else
		{
			SetButton.enabled = true;
		}

		// Clears each flag before starting its coroutine so the flash is not restarted on the next
		// physics step.
		if(Attack01Hit == true)
		{
			Attack01Hit = false;
			StartCoroutine(Attack01HitsF());
		}
		if(Attack02Hit == true)
		{
			Attack02Hit = false;
			StartCoroutine(Attack02HitsF());
		}
		if(Attack03Hit == true)
		{
			Attack03Hit = false;
			StartCoroutine(Attack03HitsF());
		}
		if(Attack04Hit == true)
		{
			Attack04Hit = false;
			StartCoroutine(Attack04HitsF());
		}
		if(Attack05Hit == true)
		{
			Attack05Hit = false;
			StartCoroutine(Attack05HitsF());
		}
		if(Attack06Hit == true)
		{
			Attack06Hit = false;
			StartCoroutine(Attack06HitsF());
		}
		if(Attack07Hit == true)
		{
			Attack07Hit = false;
			StartCoroutine(Attack07HitsF());
		}
		if(Attack08Hit == true)
		{
			Attack08Hit = false;
			StartCoroutine(Attack08HitsF());
		}
		// Lvl Up
		if(AttackNum <= 10)
			RandomButtonDelayTime = 1.3f;
		else if(AttackNum >= 11 && AttackNum <= 20)
			RandomButtonDelayTime = 1.25f;
		else if(AttackNum >= 21 && AttackNum <= 30)
			RandomButtonDelayTime = 1.2f;
		else if(AttackNum >= 31 && AttackNum <= 40)
			RandomButtonDelayTime = 1f;
		else if(AttackNum >= 41 && AttackNum <= 50)
			RandomButtonDelayTime = 0.8f;
		else if(AttackNum >= 51 && AttackNum <= 70)
			RandomButtonDelayTime = 0.7f;
		else if(AttackNum >= 71 && AttackNum <= 100)
			RandomButtonDelayTime = 0.6f;
		else if(AttackNum >= 101 && AttackNum <= 140)
			RandomButtonDelayTime = 0.55f;
		else if(AttackNum >= 141 )
			RandomButtonDelayTime = 0.47f;

		HitCount.label.text = "" + AttackNum;
		// The bar shows HitBarNum before this step's add or drain, so the display lags one step
		// behind.
		HitBar.value = HitBarNum;
		if(HitBarNumADD == true && HitBarNum <= 50)
		{
			HitBarNumADD = false;
			HitBarNum += 1;
		}
		if(HitBarNumDead == true && HitBarNum >= 0)
		{
			HitBarNumDead = false;
			HitBarNum -= 2;
		}

		// The GameOver guard makes GameOverF start only once. Turning off AttackTouch keeps taps
		// from landing while the results are prepared.
		if(GameOver == false && HitBarNum <= 0 && GameMode == true)
		{
			GameOver = true;
			SmokeCH_Hit.HitDead = true;
			AttackTouch.enabled = false;
			StartCoroutine(GameOverF());
		}
		// 모드 시작
		if(GameMode == true && GameModeStart == false)
		{
			// Edge detection: the start coroutine runs when GameMode turns true, and the stop
			// coroutine runs in the branch below when it turns false.
			GameModeStart = true;
			StartCoroutine(GameModeStartF());
		}
			// 모드 시작 종료로 변경
		else if(GameMode == false && GameModeStart == true)
		{
			GameModeStart = false;
			StartCoroutine(GameModeStopF());
		}

		// Manual2On is a static one-shot request. TouchOff stays set until Manual2F or
		// Manual2_Click releases it.
		if(Manual2On == true)
		{
			Manual2On = false;
			SetButton.enabled = false;
			GameStartBox.TouchOff = true;
			StartCoroutine(Manual2F());
		}
		// Opens the exit dialog and freezes time. Because FixedUpdate does not run at timeScale 0,
		// the dialog's own buttons must restore time.
		if(Input.GetKey(KeyCode.Home) || Input.GetKey(KeyCode.Escape))
		{
			ExitCollect.enabled = true;
			Time.timeScale = 0;
		}
	}
	/// <summary>
	/// Stores that the manual was seen, both in Intro and in PlayerPrefs. Time is restored before
	/// the wait, because at timeScale 0 the 1 s wait would never end.
	/// </summary>
	public IEnumerator Manual_Click(iGUIImage caller)
	{
		Intro.FirstHitGame = 1;
		PlayerPrefs.SetInt("FirstHitGame",1);
		Manual.enabled = false;
		Time.timeScale = 1;
		yield return new WaitForSeconds(1);
		GameStartBox.TouchOff = false;
	}
		
	/// <summary>
	/// On the first timed run, sets GameMode and then freezes time behind the second manual. The
	/// GameModeStartF that FixedUpdate starts in between still sees FirstHitGame2 at 0, so it plays
	/// the start message once Manual2_Click resumes time. On later runs this coroutine plays the
	/// message itself before setting GameMode, and GameModeStartF skips it.
	/// </summary>
	public IEnumerator Manual2F()
	{
		yield return new WaitForSeconds(1);
		if(Intro.FirstHitGame2 == 0)
		{
			GameMode = true;
			yield return new WaitForSeconds(1);
			Manual2.enabled = true;
			Time.timeScale = 0;
			
			Intro.FirstHitGame2 = 1;
			
			PlayerPrefs.SetInt("FirstHitGame2",1);
			
		}
		else
		{
			yield return new WaitForSeconds(1.5f);
			StartMassege.enabled = true;
			StartMassege.scaleTo(new Vector2(0.8f,0.8f),0,0.1f,iTweeniGUI.EaseType.easeInOutBack);
			yield return new WaitForSeconds(0.1f);
			StartMassege.scaleTo(new Vector2(1f,1f),0,0.1f,iTweeniGUI.EaseType.easeInOutBack);
			yield return new WaitForSeconds(1f);
			StartMassege.enabled = false;
			yield return new WaitForSeconds(1);
			GameMode = true;
            yield return new WaitForSeconds(2);
            GameStartBox.TouchOff = false;
        }
	}
		
	/// <summary>
	/// Resumes time, then releases touch 2 s later.
	/// </summary>
	public IEnumerator Manual2_Click(iGUIImage caller)
	{
		Manual2.enabled = false;
		Time.timeScale = 1;
		yield return new WaitForSeconds(2);
		GameStartBox.TouchOff = false;
	}
		
	/// <summary>
	/// Closes the results panel and returns to free tapping through GameModeStopF.
	/// </summary>
	public void ResultPan_Click(iGUIImage caller)
	{
		// 모드 시작 종료
		Results.enabled = false;
		GameMode = false;
		StartCoroutine(GameModeStopF());
	}
		
	/// <summary>
	/// Resets the score, bar and lit button, then waits 1 s before RandomStart lets FixedUpdate
	/// begin the rounds.
	/// </summary>
	public IEnumerator GameModeStartF()
	{
		HitUI.enabled = true;
		HitCamera.HitBGSound02 = true;
		if(Intro.FirstHitGame2 == 0)
		{
			yield return new WaitForSeconds(1.5f);
			StartMassege.enabled = true;
			StartMassege.scaleTo(new Vector2(0.8f,0.8f),0,0.1f,iTweeniGUI.EaseType.easeInOutBack);
			yield return new WaitForSeconds(0.1f);
			StartMassege.scaleTo(new Vector2(1f,1f),0,0.1f,iTweeniGUI.EaseType.easeInOutBack);
			yield return new WaitForSeconds(1f);
			StartMassege.enabled = false;
		}
		HitButtobNum = 0;
		GameOver = false;
		HitBarNum = 25;
		AttackNum = 0;
		yield return new WaitForSeconds(1);
		RandomStart = true;
		SmokeCHClean.HitAni = false;
	}
	/// <summary>
	/// Restores the free-tap state: rounds stop, the bar returns to 25, all buttons go blank and
	/// the first background sound plays. Touch is released after 1 s.
	/// </summary>
	public IEnumerator GameModeStopF()
	{
		RandomStart = false;
		HitButtobNum = 0;
		AttackTouch.enabled = true;
		HitUI.enabled = false;
		GameOver = false;
		HitMiss = false;
		HitBarNum = 25;
		HitBarNumADD = false;
		HitBarNumDead = false;
		GameStart = false;
		ButtonImgChange = false;
		AttackNum = 0;
		Attack01.image = AttackButtonImgNull;
		Attack02.image = AttackButtonImgNull;
		Attack03.image = AttackButtonImgNull;
		Attack04.image = AttackButtonImgNull;
		Attack05.image = AttackButtonImgNull;
		Attack06.image = AttackButtonImgNull;
		Attack07.image = AttackButtonImgNull;
		Attack08.image = AttackButtonImgNull;
		SmokeCH_Hit.HitFirst = true;
		HitCamera.HitBGSound01 = true;

		yield return new WaitForSeconds(1);
		GameStartBox.TouchOff = false;

	}
	/// <summary>
	/// Writes the score only when it beats the stored best. Example: a best of 30 and an AttackNum
	/// of 42 store 42.
	/// </summary>
	public IEnumerator GameOverF()
	{
		if(AttackNum > UserHiScore)
			PlayerPrefs.SetInt("UserHighScore",AttackNum);

		yield return new WaitForSeconds(0.5f);
		// Reads the best back from PlayerPrefs, so the label shows the stored value whether or not
		// it was just beaten.
		UserHiScore = PlayerPrefs.GetInt("UserHighScore");
		HitHighScore.label.text = "" + UserHiScore;
		HitScore.label.text = "" + AttackNum;

		yield return new WaitForSeconds(3);
		HitCamera.HitBGSound01 = true;
		HitUI.enabled = false;
		// TouchOff stays set while the results show; GameModeStopF clears it after
		// ResultPan_Click.
		GameStartBox.TouchOff = true;
		Results.enabled = true;


	}
	/// <summary>
	/// A round lasts 0.2 s with no button lit plus RandomButtonDelayTime with one lit. For example,
	/// at AttackNum 35 a round takes about 1.2 s. Random.Range with int bounds excludes the upper
	/// one, so the pick is 1 to 8.
	/// </summary>
	public IEnumerator RandomButtonF()
	{
		HitButtobNum = 0;
		yield return new WaitForSeconds(0.2f);
		HitMiss = true;
		HitButtobNum = UnityEngine.Random.Range(1, 9);
		yield return new WaitForSeconds(RandomButtonDelayTime);
		// If no correct tap cleared HitMiss, the round drains the bar by 2 here directly, without
		// going through HitBarNumDead.
		RandomButton = false;
		// 아무것도 안누르면
		if(HitMiss == true)
			HitBarNum -= 2;
	}
	
	/// <summary>
	/// Waits 0.5 s after requesting the button sound, then loads the Setting scene.
	/// </summary>
	public IEnumerator SetButton_Click(iGUIImage caller)
	{
		Intro.ButtonSoundOn3 = true;
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("Setting");
	}
	public void AttackClean_Click(iGUIImage caller)
	{
		SmokeCHClean.CleanAttack = true;
	}
	/// <summary>
	/// Any tap clears SmokeCH_Hit.HitFirst. After game over nothing else happens. In timed mode
	/// only the lit button scores, and any other button requests a drain. Outside timed mode every
	/// tap plays the hit animation, flash and sound without scoring.
	/// </summary>
	public void Attack01_Click(iGUIImage caller)
	{
		SmokeCH_Hit.HitFirst = false;
		if(GameOver == false)
		{
			if(GameMode == true)
			{
				if(HitButtobNum == 1)
				{
					Attack01Hit = true;
					HitButtobNum = 0;
					AttackNum += 1;
					HitBarNumADD = true;
					HitMiss = false;
					SmokeCH_Hit.Hit01 = true;
					StartCoroutine(HitNumEffect());
				}
				else
					HitBarNumDead = true;
			}
			else
			{
				SmokeCH_Hit.Hit01 = true;
				Attack01Hit = true;
				HitSound.HitSmoker01 = true;
			}
		}
	}
	
	/// <summary>
	/// Same rules as Attack01_Click, but for button 2 and SmokeCH_Hit.Hit02.
	/// </summary>
	public void Attack02_Click(iGUIImage caller)
	{
		SmokeCH_Hit.HitFirst = false;
		if(GameOver == false)
		{
			if(GameMode == true)
			{
				if(HitButtobNum == 2)
				{
					Attack02Hit = true;
					HitButtobNum = 0;
					AttackNum += 1;
					HitBarNumADD = true;
					HitMiss = false;
					SmokeCH_Hit.Hit02 = true;
					StartCoroutine(HitNumEffect());
				}
				else
					HitBarNumDead = true;
			}
			else
			{
				SmokeCH_Hit.Hit02 = true;
				Attack02Hit = true;
				HitSound.HitSmoker01 = true;
			}
		}
	}
	public void Attack03_Click(iGUIImage caller)
	{
		SmokeCH_Hit.HitFirst = false;
		if(GameOver == false)
		{
			if(GameMode == true)
			{
				if(HitButtobNum == 3)
				{
					Attack03Hit = true;
					HitButtobNum = 0;
					AttackNum += 1;
					HitBarNumADD = true;
					HitMiss = false;
					SmokeCH_Hit.Hit03 = true;
					StartCoroutine(HitNumEffect());
				}
				else
					HitBarNumDead = true;
			}
			else
			{
				SmokeCH_Hit.Hit03 = true;
				Attack03Hit = true;
				HitSound.HitSmoker01 = true;
			}
		}
	}
	
	/// <summary>
	/// Button 4. The hit flash here nudges the camera right, like every even-numbered button.
	/// </summary>
	public void Attack04_Click(iGUIImage caller)
	{
		SmokeCH_Hit.HitFirst = false;
		if(GameOver == false)
		{
			if(GameMode == true)
			{
				if(HitButtobNum == 4)
				{
					Attack04Hit = true;
					HitButtobNum = 0;
					AttackNum += 1;
					HitBarNumADD = true;
					HitMiss = false;
					SmokeCH_Hit.Hit04 = true;
					StartCoroutine(HitNumEffect());
				}
				else
					HitBarNumDead = true;
			}
			else
			{
				SmokeCH_Hit.Hit04 = true;
				Attack04Hit = true;
				HitSound.HitSmoker01 = true;
			}
		}
	}
	
	public void Attack05_Click(iGUIImage caller)
	{
		SmokeCH_Hit.HitFirst = false;
		if(GameOver == false)
		{
			if(GameMode == true)
			{
				if(HitButtobNum == 5)
				{	
					Attack05Hit = true;
					HitButtobNum = 0;
					AttackNum += 1;
					HitBarNumADD = true;
					HitMiss = false;
					SmokeCH_Hit.Hit05 = true;
					StartCoroutine(HitNumEffect());
				}
				else
					HitBarNumDead = true;
			}
			else
			{
				SmokeCH_Hit.Hit05 = true;
				Attack05Hit = true;
				HitSound.HitSmoker01 = true;
			}
		}
	}
	public void Attack06_Click(iGUIImage caller)
	{
		SmokeCH_Hit.HitFirst = false;
		if(GameOver == false)
		{
			if(GameMode == true)
			{
				if(HitButtobNum == 6)
				{
					Attack06Hit = true;
					HitButtobNum = 0;
					AttackNum += 1;
					HitBarNumADD = true;
					HitMiss = false;
					SmokeCH_Hit.Hit06 = true;
					StartCoroutine(HitNumEffect());
				}
				else
				{
					HitBarNumDead = true;
				}
			}
			else
			{
				SmokeCH_Hit.Hit06 = true;
				Attack06Hit = true;
				HitSound.HitSmoker01 = true;
			}
		}
	}
	
	public void Attack07_Click(iGUIImage caller)
	{
		SmokeCH_Hit.HitFirst = false;
		if(GameOver == false)
		{
			if(GameMode == true)
			{
				if(HitButtobNum == 7)
				{
					Attack07Hit = true;
					HitButtobNum = 0;
					AttackNum += 1;
					HitBarNumADD = true;
					HitMiss = false;
					SmokeCH_Hit.Hit07 = true;
					StartCoroutine(HitNumEffect());
				}
				else
					HitBarNumDead = true;
			}
			else
			{
				SmokeCH_Hit.Hit07 = true;
				Attack07Hit = true;
				HitSound.HitSmoker01 = true;
			}
		}
	}
	/// <summary>
	/// Button 8. It scores only while HitButtobNum is 8.
	/// </summary>
	public void Attack08_Click(iGUIImage caller)
	{
		SmokeCH_Hit.HitFirst = false;
		if(GameOver == false)
		{
			if(GameMode == true)
			{
				if(HitButtobNum == 8)
				{
					Attack08Hit = true;
					HitButtobNum = 0;
					AttackNum += 1;
					HitBarNumADD = true;
					HitMiss = false;
					SmokeCH_Hit.Hit08 = true;
					StartCoroutine(HitNumEffect());
				}
				else
					HitBarNumDead = true;
			}
			else
			{
				SmokeCH_Hit.Hit08 = true;
				Attack08Hit = true;
				HitSound.HitSmoker01 = true;
			}
		}
	}
	/// <summary>
	/// Flashes the hit counter red at 0.4 scale for 0.1 s, then tweens it back to white at full
	/// size.
	/// </summary>
	public IEnumerator HitNumEffect()
	{
		HitSound.HitSmoker01 = true;
		HitCount.labelColor = new Color(1,0,0,1);
		HitCount.scaleTo(new Vector2(0.4f,0.4f),0,0.1f,iTweeniGUI.EaseType.easeInOutBack);
		yield return new WaitForSeconds(0.1f);
		HitCount.labelColor = new Color(1,1,1,1);
		HitCount.scaleTo(new Vector2(1f,1f),0,0.1f,iTweeniGUI.EaseType.easeInOutBack);
	}
	/// <summary>
	/// Odd-numbered buttons nudge the camera left and even-numbered ones nudge it right. The
	/// overlay shows HitImg02 for 0.1 s of scaled time.
	/// </summary>
	public IEnumerator Attack01HitsF()
	{
		HitCamera.HitCameraLeft = true;
		Attack01Hits.enabled = true;
		Attack01Hits.image = HitImg02;
		yield return new WaitForSeconds(0.1f);
		Attack01Hits.enabled = false;
	}
	
	public IEnumerator Attack02HitsF()
	{
		HitCamera.HitCameraRight = true;
		Attack02Hits.enabled = true;
		Attack02Hits.image = HitImg02;
		yield return new WaitForSeconds(0.1f);
		Attack02Hits.enabled = false;
	}
	public IEnumerator Attack03HitsF()
	{
		HitCamera.HitCameraLeft = true;
		Attack03Hits.enabled = true;
		Attack03Hits.image = HitImg02;
		yield return new WaitForSeconds(0.1f);
		Attack03Hits.enabled = false;
	}
	
	public IEnumerator Attack04HitsF()
	{
		HitCamera.HitCameraRight = true;
		Attack04Hits.enabled = true;
		Attack04Hits.image = HitImg02;
		yield return new WaitForSeconds(0.1f);
		Attack04Hits.enabled = false;
	}
	public IEnumerator Attack05HitsF()
	{
		HitCamera.HitCameraLeft = true;
		Attack05Hits.enabled = true;
		Attack05Hits.image = HitImg02;
		yield return new WaitForSeconds(0.1f);
		Attack05Hits.enabled = false;
	}
	
	public IEnumerator Attack06HitsF()
	{
		HitCamera.HitCameraRight = true;
		Attack06Hits.enabled = true;
		Attack06Hits.image = HitImg02;
		yield return new WaitForSeconds(0.1f);
		Attack06Hits.enabled = false;
	}
	public IEnumerator Attack07HitsF()
	{
		HitCamera.HitCameraLeft = true;
		Attack07Hits.enabled = true;
		Attack07Hits.image = HitImg02;
		yield return new WaitForSeconds(0.1f);
		Attack07Hits.enabled = false;
	}
	
	public IEnumerator Attack08HitsF()
	{
		HitCamera.HitCameraRight = true;
		Attack08Hits.enabled = true;
		Attack08Hits.image = HitImg02;
		yield return new WaitForSeconds(0.1f);
		Attack08Hits.enabled = false;
	}
	
	/// <summary>
	/// Restores timeScale first so the press animation and the 0.5 s wait can run, then quits the
	/// application.
	/// </summary>
	public IEnumerator ReColButton_Click(iGUIImage caller)
	{
		Intro.ButtonSoundOn = true;
		Time.timeScale = 1;
		ReColButton.scaleTo(new Vector2(0.8f,0.8f),0,0.1f,iTweeniGUI.EaseType.easeInOutBack);
		yield return new WaitForSeconds(0.1f);
		ReColButton.scaleTo(new Vector2(1f,1f),0,0.1f,iTweeniGUI.EaseType.easeInOutBack);
		yield return new WaitForSeconds(0.5f);
		Application.Quit();

	}
	
	/// <summary>
	/// Plays the press animation, then closes the exit dialog. Time is already resumed, so play
	/// continues.
	/// </summary>
	public IEnumerator ExitColButton_Click(iGUIImage caller)
	{
		Intro.ButtonSoundOn = true;
		Time.timeScale = 1;
		ExitColButton.scaleTo(new Vector2(0.8f,0.8f),0,0.1f,iTweeniGUI.EaseType.easeInOutBack);
		yield return new WaitForSeconds(0.1f);
		ExitColButton.scaleTo(new Vector2(1f,1f),0,0.1f,iTweeniGUI.EaseType.easeInOutBack);
		yield return new WaitForSeconds(0.5f);
		ExitCollect.enabled = false;
	}
}
