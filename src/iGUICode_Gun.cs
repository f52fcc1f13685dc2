/*
 * Runs the heads-up display and round flow of a timed shooting game. Start resets shared static
 * counters, picks Korean or English textures, then after two seconds either pauses on a two-page
 * manual or sets GameStart. Update schedules spawn requests through GunSpawnF, derives the spawn
 * interval and alert state from HitCountNum, maps ammo and life counts to images, and switches to
 * the result panel once WomenLife reaches zero. Click handlers spend and refill TanCountNum and
 * exchange static flags with GunWomenShot, GunSound, GunCameraEffect, GunAletSound and Intro.
 * GameAgain_Click restarts the round in place, and the exit panel pauses the game through
 * Time.timeScale.
 */
using System;
using System.Collections;
using iGUI;
using UnityEngine;

[Serializable]
public class iGUICode_Gun : MonoBehaviour
{
	[HideInInspector]
	public iGUIImage image1;
	[NonSerialized]
	private static iGUICode_Gun instance;
	[HideInInspector]
	public iGUIImage Manual;
	public Texture2D ManualEng;
	public Texture2D ManualKor;
	[HideInInspector]
	public iGUIImage Manual2;
	public Texture2D Manual2Eng;
	public Texture2D Manual2Kor;
	[HideInInspector]
	public iGUILoadingIndicator ReloadWon;
	[HideInInspector]
	public iGUIImage ReloadM;
	public Texture2D ReloadMImgEng;
	public Texture2D ReloadMImgKor;
	[HideInInspector]
	public iGUIImage ShotEffect;
	public Texture2D ShotEffectImgNull;
	public Texture2D ShotEffectImg;
	[HideInInspector]
	public iGUILabel TanCountLabel;
	[HideInInspector]
	public iGUIImage EnergyImg;
	[HideInInspector]
	public iGUIImage TanCount;
	[HideInInspector]
	public iGUIImage Target;
	[HideInInspector]
	public iGUIImage Arlet;
	/// <summary>
	/// Recomputed each Update from HitCountNum; it drives the looping Arlet animation while
	/// GameStart is set.
	/// </summary>
	public bool DangerAlet;
	public Texture2D[] frames;
	public float framesPerSecond = 10f;
	[HideInInspector]
	public iGUIImage SetButton;
	[HideInInspector]
	public iGUIContainer MainButton;
	[HideInInspector]
	public iGUIImage ShotButton;
	[HideInInspector]
	public iGUIImage ReLoadButton;
	[HideInInspector]
	public iGUIRoot root1;
	public bool GunGameStart;
	public bool GunSpawn;
	/// <summary>
	/// Interval in seconds that GunSpawnF waits before raising a spawn; Update overwrites it every
	/// frame from the HitCountNum band.
	/// </summary>
	public float GunSpawnTime;
	[NonSerialized]
	public static bool GunShotFire;
	[NonSerialized]
	public static bool GunReload;
	[HideInInspector]
	public iGUIContainer MainUI;
	public Texture2D[] EnergyCountImg;
	public Texture2D[] TanCountImg;
	[HideInInspector]
	public iGUILabel HitCount;
	[NonSerialized]
	public static int HitCountNum;
	[NonSerialized]
	public static bool HitEffect;
	[NonSerialized]
	public static bool GunGameOver;
	[HideInInspector]
	public iGUIContainer GunResult;
	[HideInInspector]
	public iGUIImage ResultImg;
	public Texture2D ResultImgEng;
	public Texture2D ResultImgKor;
	[HideInInspector]
	public iGUILabel ResultScore;
	[HideInInspector]
	public iGUILabel ResultHigh;
	public bool GameEndResult;
	public int HighScoreNum;
	[HideInInspector]
	public iGUIImage SetButton2;
	[HideInInspector]
	public iGUIImage GameAgain;
	public Texture2D GameAgainImgEng;
	public Texture2D GameAgainImgKor;
	public bool GameStart;
	[HideInInspector]
	public iGUIImage DangerAlets;
	[NonSerialized]
	public static bool DangerAletOn;
	public Texture2D[] DangerAletImg;
	/// <summary>
	/// Used as the frame rate of the DangerAletImg loop, the same way framesPerSecond drives
	/// frames.
	/// </summary>
	public float DangerAletSecond = 10f;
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
	public Texture2D SetButtonEng;
	public Texture2D SetButtonKor;
	/// <summary>
	/// These statics keep their values across scene loads, so Start and GameAgain_Click set them
	/// back to 5 and 30.
	/// </summary>
	[NonSerialized]
	public static int WomenLife = 5;
	[NonSerialized]
	public static int TanCountNum = 30;

	/// <summary>
	/// Automatically called when this Component wakes up.
	/// </summary>
	public virtual void Awake()
	{
		instance = this;
	}

	/// <summary>
	/// Used to retrieve the singleton of the attached iGUICode_Gun within this scene.
	/// </summary>
	public static iGUICode_Gun getInstance()
	{
		return instance;
	}

	/// <summary>
	/// Starts the rendering of the iGUI of the attached iGUICode_Gun.
	/// </summary>
	public virtual IEnumerator Start()
	{
		ExitCollect.enabled = false;
		// PlayerPrefs.GetInt returns 0 when no high score has been saved yet.
		HighScoreNum = PlayerPrefs.GetInt("GunHighScore");
		DangerAlets.enabled = false;
		DangerAletOn = false;
		Arlet.enabled = false;
		GameEndResult = false;
		GunGameOver = false;
		HitEffect = false;
		GunShotFire = false;
		GunReload = false;
		WomenLife = 5;
		HitCountNum = 0;
		TanCountNum = 30;
		GunResult.enabled = false;
		// Chooses one texture set for every localized image, Korean when Intro.LanguageKor is set
		// and English otherwise.
		if (Intro.LanguageKor)
		{
			SetButton2.image = SetButtonKor;
			GameAgain.image = GameAgainImgKor;
			Manual.image = ManualKor;
			Manual2.image = Manual2Kor;
			ExitPan.image = ExitPanImg;
			SetButton.image = SetButtonKor;
			ResultImg.image = ResultImgKor;
			ReloadM.image = ReloadMImgKor;
		}
		else
		{
			SetButton2.image = SetButtonEng;
			GameAgain.image = GameAgainImgEng;
			Manual.image = ManualEng;
			Manual2.image = Manual2Eng;
			ExitPan.image = ExitPanImgEng;
			SetButton.image = SetButtonEng;
			ResultImg.image = ResultImgEng;
			ReloadM.image = ReloadMImgEng;
		}
		// Start runs as a coroutine, so the scene shows for two seconds before the manual or the
		// game begins.
		yield return new WaitForSeconds(2);
		// On the first play the manual opens and time is frozen; Manual_Click and Manual2_Click
		// later resume time and record FirstShotGame so that later plays skip this step.
		if (Intro.FirstShotGame == 0)
		{
			Intro.ButtonSoundOn = true;
			Manual.enabled = true;
			Time.timeScale = 0;
		}
		else
		{
			GameStart = true;
		}
	}

	/// <summary>
	/// Called every frame, if the Component is enabled.
	/// </summary>
	public virtual void Update()
	{
		// GunSpawn acts as a lock: only one GunSpawnF runs at a time, and it clears the flag when
		// done so the next frame schedules another.
		if (!GunSpawn && GameStart)
		{
			GunSpawn = true;
			StartCoroutine(GunSpawnF());
		}
		HitCount.label.text = string.Empty + HitCountNum;
		TanCountLabel.label.text = string.Empty + TanCountNum;
		// The bands alternate calm and danger phases; danger bands shorten the spawn interval and
		// raise the alert sound. Example: HitCountNum 150 gives 1 second with the alert on, and
		// 300 gives 3 seconds with it off. The first band leaves the alert flags as they were.
		if (HitCountNum <= 100)
		{
			GunSpawnTime = 5;
		}
		else if (HitCountNum >= 101 && HitCountNum <= 200)
		{
			GunAletSound.DangerAletSound = true;
			DangerAlet = true;
			GunSpawnTime = 1;
		}
		else if (HitCountNum >= 201 && HitCountNum <= 400)
		{
			GunAletSound.DangerAletSound = false;
			DangerAlet = false;
			GunSpawnTime = 3;
		}
		else if (HitCountNum >= 401 && HitCountNum <= 600)
		{
			GunAletSound.DangerAletSound = true;
			DangerAlet = true;
			GunSpawnTime = 1;
		}
		else if (HitCountNum >= 601 && HitCountNum <= 900)
		{
			GunAletSound.DangerAletSound = false;
			DangerAlet = false;
			GunSpawnTime = 2.5f;
		}
		else if (HitCountNum >= 901 && HitCountNum <= 1200)
		{
			GunAletSound.DangerAletSound = true;
			DangerAlet = true;
			GunSpawnTime = 0.8f;
		}
		else if (HitCountNum >= 1201 && HitCountNum <= 1500)
		{
			GunAletSound.DangerAletSound = false;
			DangerAlet = false;
			GunSpawnTime = 2.5f;
		}
		else if (HitCountNum >= 1501 && HitCountNum <= 1900)
		{
			GunAletSound.DangerAletSound = true;
			DangerAlet = true;
			GunSpawnTime = 0.7f;
		}
		else if (HitCountNum >= 1901 && HitCountNum <= 2200)
		{
			GunAletSound.DangerAletSound = false;
			DangerAlet = false;
			GunSpawnTime = 2f;
		}
		else if (HitCountNum >= 2201 && HitCountNum <= 2700)
		{
			GunAletSound.DangerAletSound = true;
			DangerAlet = true;
			GunSpawnTime = 0.6f;
		}
		else if (HitCountNum >= 2700 && HitCountNum <= 3000)
		{
			GunAletSound.DangerAletSound = false;
			DangerAlet = false;
			GunSpawnTime = 1.5f;
		}
		else if (HitCountNum >= 3001 && HitCountNum <= 3600)
		{
			GunAletSound.DangerAletSound = true;
			DangerAlet = true;
			GunSpawnTime = 0.5f;
		}
		else if (HitCountNum >= 3601 && HitCountNum <= 4000)
		{
			GunAletSound.DangerAletSound = false;
			DangerAlet = false;
			GunSpawnTime = 1.5f;
		}
		else if (HitCountNum >= 4001 && HitCountNum <= 5000)
		{
			GunAletSound.DangerAletSound = true;
			DangerAlet = true;
			GunSpawnTime = 0.4f;
		}
		else if (HitCountNum >= 5001 && HitCountNum <= 5300)
		{
			GunAletSound.DangerAletSound = false;
			DangerAlet = false;
			GunSpawnTime = 1.5f;
		}
		else if (HitCountNum >= 5301 && HitCountNum <= 7300)
		{
			GunAletSound.DangerAletSound = true;
			DangerAlet = true;
			GunSpawnTime = 0.4f;
		}
		else if (HitCountNum >= 7301 && HitCountNum <= 7600)
		{
			GunAletSound.DangerAletSound = false;
			DangerAlet = false;
			GunSpawnTime = 1.5f;
		}
		else if (HitCountNum >= 7601)
		{
			GunAletSound.DangerAletSound = true;
			DangerAlet = true;
			GunSpawnTime = 0.3f;
		}
		// Only even counts match, and the index equals TanCountNum / 2, so 12 shows
		// TanCountImg[6]. An odd count leaves the previous image in place, so 29 still shows the
		// image for 30.
		if (TanCountNum == 0)
		{
			TanCount.image = TanCountImg[0];
		}
		else if(TanCountNum == 2)
		{
			TanCount.image = TanCountImg[1];
		}
		else if(TanCountNum == 4)
		{
			TanCount.image = TanCountImg[2];
		}
		else if(TanCountNum == 6)
		{
			TanCount.image = TanCountImg[3];
		}
		else if(TanCountNum == 8)
		{
			TanCount.image = TanCountImg[4];
		}
		else if(TanCountNum == 10)
		{
			TanCount.image = TanCountImg[5];
		}
		else if(TanCountNum == 12)
		{
			TanCount.image = TanCountImg[6];
		}
		else if(TanCountNum == 14)
		{
			TanCount.image = TanCountImg[7];
		}
		else if(TanCountNum == 16)
		{
			TanCount.image = TanCountImg[8];
		}
		else if(TanCountNum == 18)
		{
			TanCount.image = TanCountImg[9];
		}
		else if(TanCountNum == 20)
		{
			TanCount.image = TanCountImg[10];
		}
		else if(TanCountNum == 22)
		{
			TanCount.image = TanCountImg[11];
		}
		else if(TanCountNum == 24)
		{
			TanCount.image = TanCountImg[12];
		}
		else if(TanCountNum == 26)
		{
			TanCount.image = TanCountImg[13];
		}
		else if(TanCountNum == 28)
		{
			TanCount.image = TanCountImg[14];
		}
		else if(TanCountNum == 30)
		{
			TanCount.image = TanCountImg[15];
		}
		
		// Values outside 0 to 5 leave the image unchanged.
		if (WomenLife == 0)
		{
			EnergyImg.image = EnergyCountImg[0];
		}
		else if (WomenLife == 1)
		{
			EnergyImg.image = EnergyCountImg[1];
		}
		else if (WomenLife == 2)
		{
			EnergyImg.image = EnergyCountImg[2];
		}
		else if (WomenLife == 3)
		{
			EnergyImg.image = EnergyCountImg[3];
		}
		else if (WomenLife == 4)
		{
			EnergyImg.image = EnergyCountImg[4];
		}
		else if (WomenLife == 5)
		{
			EnergyImg.image = EnergyCountImg[5];
		}
		// At one round or fewer, the reload prompt replaces the crosshair.
		if (TanCountNum <= 1)
		{
			ReloadM.enabled = true;
			ReloadWon.enabled = true;
			Target.enabled = false;
		}
		else
		{
			ReloadM.enabled = false;
			ReloadWon.enabled = false;
			Target.enabled = true;
		}
		// HitEffect is a one-shot request: clearing it before starting HitNumEffect gives one
		// pulse each time it is raised.
		if (HitEffect)
		{
			HitEffect = false;
			StartCoroutine(HitNumEffect());
		}
		// GameEndResult keeps this block from running again on later frames while WomenLife stays
		// at zero; GameAgain_Click clears it.
		if (WomenLife <= 0 && !GameEndResult)
		{
			GameEndResult = true;
			GunGameOver = true;
			GameStart = false;
			MainButton.enabled = false;
			SetButton.enabled = false;
			DangerAlet = false;
			Arlet.enabled = false;
			DangerAlets.enabled = false;
			DangerAletOn = false;
			DangerAlet = false;
			StartCoroutine(GameEndResultF());
		}
		if (DangerAlet && GameStart)
		{
			Arlet.enabled = true;
			// The frame index follows Time.time. For example, 2.35 s at 10 fps gives 23, and 23
			// modulo 4 frames gives 3. The frames array must not be empty, and the loop stops
			// advancing while Time.timeScale is 0.
			int index = (int)(Time.time * framesPerSecond);
			index = index % frames.Length;
			Arlet.image = frames[index];
		}
		else
		{
			Arlet.enabled = false;
		}
		if (DangerAletOn)
		{
			DangerAlets.enabled = true;
			int index = (int)(Time.time * DangerAletSecond);
			index = index % DangerAletImg.Length;
			DangerAlets.image = DangerAletImg[index];
		}
		else
		{
			DangerAlets.enabled = false;
		}
		// GetKey is true on every frame the key is held, and Update keeps running at timeScale 0,
		// so the panel stays shown and time stays frozen until ExitColButton_Click.
		if (Input.GetKey(KeyCode.Home) || Input.GetKey(KeyCode.Escape))
		{
			ExitCollect.enabled = true;
			Time.timeScale = 0;
		}
	}

	/// <summary>
	/// Callback triggered by OnClick events of the UI Component iGUIImage.
	/// </summary>
	public virtual IEnumerator Manual_Click(iGUIImage caller)
	{
		// WaitForSeconds counts scaled time, so time is resumed first; otherwise the half-second
		// wait would never finish. Time is frozen again once Manual2 is showing.
		Time.timeScale = 1;
		Intro.ButtonSoundOn = true;
		Manual.enabled = false;
		Manual2.enabled = true;
		yield return new WaitForSeconds(0.5f);
		Time.timeScale = 0;
	}

	/// <summary>
	/// Callback triggered by OnClick events of the UI Component iGUIImage.
	/// </summary>
	public virtual void Manual2_Click(iGUIImage caller)
	{
		Intro.ButtonSoundOn = true;
		Manual2.enabled = false;
		Time.timeScale = 1;
		GameStart = true;
		Intro.FirstShotGame = 1;
		// Saving the flag makes later Start calls go straight to GameStart.
		PlayerPrefs.SetInt("FirstShotGame", 1);
	}

	/// <summary>
	/// Callback function for the GameEndResult.
	/// </summary>
	public virtual IEnumerator GameEndResultF()
	{
		GunAletSound.DangerAletSound = false;
		GunAletSound.GunSoundEndStop = true;
		// Saves only a new record; HighScoreNum then holds the value shown on the result panel.
		if (HighScoreNum < HitCountNum)
		{
			PlayerPrefs.SetInt("GunHighScore", HitCountNum);
			HighScoreNum = HitCountNum;
		}
		ResultScore.label.text = string.Empty + HitCountNum;
		ResultHigh.label.text = string.Empty + HighScoreNum;
		// The result panel appears three seconds after game over.
		yield return new WaitForSeconds(3);
		GunResult.enabled = true;
	}

	/// <summary>
	/// Callback function for the GunSpawn.
	/// </summary>
	public virtual IEnumerator GunSpawnF()
	{
		// The interval is read once, when the wait starts, so a band change during the wait
		// applies only to the next spawn.
		yield return new WaitForSeconds(GunSpawnTime);
		GunSpawn01.SmokeCHSpawn = true;
		GunSpawn = false;
	}

	/// <summary>
	/// Callback function for the HitNumEffect.
	/// </summary>
	public virtual IEnumerator HitNumEffect()
	{
		// Flashes the hit counter red at 40% scale for 0.1 s, then restores white at full size.
		HitCount.labelColor = new Color(1, 0, 0, 1);
		HitCount.scaleTo(new Vector2(0.4f, 0.4f), 0, 0.1f, iTweeniGUI.EaseType.linear);
		yield return new WaitForSeconds(0.1f);
		HitCount.labelColor = new Color(1, 1, 1, 1);
		HitCount.scaleTo(new Vector2(1f, 1f), 0, 0.1f, iTweeniGUI.EaseType.linear);
	}

	/// <summary>
	/// Callback triggered by OnClick events of the UI Component iGUIImage.
	/// </summary>
	public virtual IEnumerator ShotButton_Click(iGUIImage caller)
	{
		// A shot needs the round to be running, at least one round left, and no reload flagged on
		// GunWomenShot. Each accepted shot costs one round and raises the camera and sound flags.
		if (!GunGameOver && TanCountNum >= 1 && !GunWomenShot.GunReLoad)
		{
			TanCountNum -= 1;
			GunCameraEffect.GunShotCamera = true;
			GunSound.GunFireSound = true;
			if (!GunShotFire)
			{
				GunShotFire = true;
				GunWomenShot.WomenGunFire = true;
				ShotEffect.image = ShotEffectImg;
				// The flash texture shows for 0.1 s before the empty texture replaces it.
				yield return new WaitForSeconds(0.1f);
				ShotEffect.image = ShotEffectImgNull;
			}
		}
	}

	/// <summary>
	/// Callback triggered by OnClick events of the UI Component iGUIImage.
	/// </summary>
	public virtual IEnumerator ReLoadButton_Click(iGUIImage caller)
	{
		if (!GunGameOver)
		{
			// The sound and flags start only if no reload is under way. Every click during play
			// still waits 2.5 s, then refills to 30 and clears GunReload.
			if (!GunReload)
			{
				GunSound.GunReloadSound = true;
				GunReload = true;
				GunWomenShot.GunReLoad = true;
			}
			yield return new WaitForSeconds(2.5f);
			TanCountNum = 30;
			GunReload = false;
		}
	}

	/// <summary>
	/// Callback triggered by OnClick events of the UI Component iGUIImage.
	/// </summary>
	public virtual IEnumerator SetButton_Click(iGUIImage caller)
	{
		Intro.ButtonSoundOn3 = true;
		// The short delay lets the button sound start before the Setting scene replaces this one.
		yield return new WaitForSeconds(0.2f);
		Application.LoadLevel("Setting");
	}

	/// <summary>
	/// Callback triggered by OnClick events of the UI Component iGUIImage.
	/// </summary>
	public virtual IEnumerator SetButton2_Click(iGUIImage caller)
	{
		Intro.ButtonSoundOn3 = true;
		yield return new WaitForSeconds(0.2f);
		Application.LoadLevel("Setting");
	}

	/// <summary>
	/// Callback triggered by OnClick events of the UI Component iGUIImage.
	/// </summary>
	public virtual IEnumerator GameAgain_Click(iGUIImage caller)
	{
		// Counters and panels reset at once, but GunGameOver and GameStart change only after two
		// seconds, so shooting and spawn scheduling stay off during that pause.
		WomenLife = 5;
		HitCountNum = 0;
		TanCountNum = 30;
		GameEndResult = false;
		HitEffect = false;
		GunShotFire = false;
		GunReload = false;
		GunResult.enabled = false;
		MainButton.enabled = true;
		SetButton.enabled = true;
		GunAletSound.GunSoundEndStop = false;
		DangerAlet = false;
		Intro.ButtonSoundOn3 = true;
		yield return new WaitForSeconds(2);
		GunGameOver = false;
		GameStart = true;
	}

	/// <summary>
	/// Callback triggered by OnClick events of the UI Component iGUIImage.
	/// </summary>
	public virtual IEnumerator ReColButton_Click(iGUIImage caller)
	{
		Intro.ButtonSoundOn = true;
		// Time must run again before the waits, because WaitForSeconds uses scaled time and the
		// exit panel froze it.
		Time.timeScale = 1;
		ReColButton.scaleTo(new Vector2(0.8f, 0.8f), 0, 0.1f, iTweeniGUI.EaseType.linear);
		yield return new WaitForSeconds(0.1f);
		ReColButton.scaleTo(new Vector2(1, 1), 0, 0.1f, iTweeniGUI.EaseType.linear);
		yield return new WaitForSeconds(0.5f);
		Application.Quit();
	}

	/// <summary>
	/// Callback triggered by OnClick events of the UI Component iGUIImage.
	/// </summary>
	public virtual IEnumerator ExitColButton_Click(iGUIImage caller)
	{
		Intro.ButtonSoundOn = true;
		Time.timeScale = 1;
		ExitColButton.scaleTo(new Vector2(0.8f, 0.8f), 0, 0.1f, iTweeniGUI.EaseType.linear);
		yield return new WaitForSeconds(0.1f);
		ExitColButton.scaleTo(new Vector2(1, 1), 0, 0.1f, iTweeniGUI.EaseType.linear);
		yield return new WaitForSeconds(0.5f);
		// Hides the exit panel after the press animation and leaves time running.
		ExitCollect.enabled = false;
	}

	public virtual void Main()
	{
	}
}
