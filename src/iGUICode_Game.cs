/// <summary>
/// Runs the main counter screen, which recomputes its values every frame from the current time.
/// Start hides the overlays, applies Korean or English textures according to Intro.LanguageKor, and
/// reads the daily stick count, pack size and pack price from PlayerPrefs and the start moment from
/// Intro. After three seconds it reveals the buttons and, on the first run, the manual. Update
/// writes elapsed time, stick count, money, goal band and six bar levels into static fields. Open
/// overlays pause by setting Time.timeScale to 0, and each of their click handlers sets it back to
/// 1 before loading Setting or Buy, closing or quitting.
/// </summary>
[System.Serializable]
public class iGUICode_Game : UnityEngine.MonoBehaviour {
	[System.NonSerialized]
	private static iGUICode_Game instance;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage Manual;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage InfoButton;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage SetButton;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage Banner;
	/// <summary>
	/// Banner frames, indexed in Update only when Intro.ProVersion is 0; the array must then be
	/// non-empty, since the index is taken modulo its length.
	/// </summary>
	public UnityEngine.Texture2D[] frames;
	public float framesPerSecond = 10;
	public int index = 0;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIRoot root1;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUILabel DeadPers;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUILabel SmokeStick;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUILabel SmokeMoney;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIProgressBar DangerBar;
	/// <summary>
	/// Progress within the current goal band, recomputed each Update; in the first seven bands it
	/// runs from 0 to 99.
	/// </summary>
	[System.NonSerialized]
	public static int TargetBarDay;
	/// <summary>
	/// Elapsed time since the start moment, split by TimeSpan into days, hours, minutes and seconds
	/// and written on every Update.
	/// </summary>
	[System.NonSerialized]
	public static int DayInt;
	[System.NonSerialized]
	public static int HourInt;
	[System.NonSerialized]
	public static int MinuteInt;
	[System.NonSerialized]
	public static int SecondInt;
	public float SmokeMoneys = 0;
	/// <summary>
	/// Read from DayStickCount and PackStickCount in Start; both are later used as divisors, so
	/// each must be nonzero.
	/// </summary>
	public int SmokeSticks = 0;
	public int SmokePackStick = 0;
	/// <summary>
	/// Minutes per stick, from integer division of 1440 by SmokeSticks: 20 per day gives 72, and 7
	/// per day gives 205 with the remainder dropped.
	/// </summary>
	public int SmokeStickC = 0;
	[System.NonSerialized]
	public static int SmokeStickCount;
	/// <summary>
	/// Price of one stick, the pack price divided by the pack size as a float, for example 4.5 / 20
	/// = 0.225.
	/// </summary>
	public float SmokeMoneyT = 0;
	[System.NonSerialized]
	public static float SmokeMoneyCount;
	/// <summary>
	/// Start moment copied from Intro in Start; Update builds a DateTime from these six fields
	/// every frame.
	/// </summary>
	public int SrartYear = 0;
	public int SrartMonth = 0;
	public int StartDay = 0;
	public int StartHour = 0;
	public int StartMinute = 0;
	public int StartSecond = 0;
	/// <summary>
	/// Whole minutes elapsed since the start moment; seconds are dropped.
	/// </summary>
	public int SmokeDayMinute = 0;
	public int TargetNum = 0;
	public bool InfoButtonOn;
	[System.NonSerialized]
	public static string TargetString;
	/// <summary>
	/// Whole days elapsed, derived from SmokeDayMinute; for a non-negative elapsed time it equals
	/// DayInt.
	/// </summary>
	[System.NonSerialized]
	public static int StopNowDayMin;
	/// <summary>
	/// Six bar levels; each rises linearly from 0 and is then held at 0.58 once its limit is
	/// passed.
	/// </summary>
	[System.NonSerialized]
	public static float Bar1Count;
	[System.NonSerialized]
	public static float Bar2Count;
	[System.NonSerialized]
	public static float Bar3Count;
	[System.NonSerialized]
	public static float Bar4Count;
	[System.NonSerialized]
	public static float Bar5Count;
	[System.NonSerialized]
	public static float Bar6Count;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIContainer Clock;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage ClockPan;
	public UnityEngine.Texture2D ClockPanImg;
	public UnityEngine.Texture2D ClockPanImgKor;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUILabel C_Year;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUILabel C_Mon;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUILabel C_Day;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUILabel C_Hour;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUILabel C_Min;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUILabel C_Sec;
	/// <summary>
	/// Current local date and time for the clock labels, with the hour folded to 12-hour form.
	/// </summary>
	public int Clock_year = 0;
	public int Clock_mon = 0;
	public int Clock_day = 0;
	public int Clock_hour = 0;
	public int Clock_min = 0;
	public int Clock_sec = 0;
	public UnityEngine.Texture2D ManualEng;
	public UnityEngine.Texture2D ManualKor;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIContainer ExitCollect;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage ExitColButton;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage ReColButton;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage ExitPan;
	public UnityEngine.Texture2D ExitPanImg;
	public UnityEngine.Texture2D ExitPanImgEng;
	public UnityEngine.Texture2D SetButtonEng;
	public UnityEngine.Texture2D SetButtonKor;
	public UnityEngine.Texture2D InfoButtonEng;
	public UnityEngine.Texture2D InfoButtonKor;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage BuyButton;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage PopUP;
	public UnityEngine.Texture2D PopUPKor;
	public UnityEngine.Texture2D PopUPEng;
	public virtual void Awake() {
		instance = this;
	}

	public static iGUICode_Game getInstance() {
		return instance;
	}

	/// <summary>
	/// Runs as a coroutine; everything before the three-second wait happens in the first frame, and
	/// the wait counts scaled time.
	/// </summary>
	public virtual System.Collections.IEnumerator Start() {
		// Hide every overlay and button first, so nothing can be clicked during the three-second
		// delay.
		this.ExitCollect.enabled = false; 
		this.Banner.enabled = false; 
		this.Manual.enabled = false; 
		this.InfoButton.enabled = false; 
		this.SetButton.enabled = false; 
		this.PopUP.enabled = false; 
		this.BuyButton.enabled = false;
		if (Intro.LanguageKor) {
			this.ClockPan.image = this.ClockPanImgKor;
			this.Manual.image = this.ManualKor;
			this.ExitPan.image = this.ExitPanImg;
			this.SetButton.image = this.SetButtonKor;
			this.InfoButton.image = this.InfoButtonKor;
			this.PopUP.image = this.PopUPKor;
		}
		else {
			this.ClockPan.image = this.ClockPanImg;
			this.Manual.image = this.ManualEng;
			this.ExitPan.image = this.ExitPanImgEng;
			this.SetButton.image = this.SetButtonEng;
			this.InfoButton.image = this.InfoButtonEng;
			this.PopUP.image = this.PopUPEng;
		}
		UnityEngine.Screen.sleepTimeout = UnityEngine.SleepTimeout.NeverSleep; 
		// PlayerPrefs.GetInt returns 0 for a missing key, so the clock is shown unless CheckSet02
		// is stored as nonzero.
		System.Int32 checkSet02 = UnityEngine.PlayerPrefs.GetInt("CheckSet02"); 
		if (checkSet02 == 0) this.Clock.enabled = true; 
		else this.Clock.enabled = false; 
		UnityEngine.Screen.SetResolution(800, 480, true); 
		// Disarms InfoButton_Click until the buttons appear.
		this.InfoButtonOn = false; 
		this.SmokeSticks = UnityEngine.PlayerPrefs.GetInt("DayStickCount"); 
		this.SmokePackStick = UnityEngine.PlayerPrefs.GetInt("PackStickCount"); 
		this.SmokeMoneys = UnityEngine.PlayerPrefs.GetFloat("PackPrice"); 
		this.SrartYear = Intro.Start_year; 
		this.SrartMonth = Intro.Start_mon; 
		this.StartDay = Intro.Start_day; 
		this.StartHour = Intro.Start_hour; 
		this.StartMinute = Intro.Start_min; 
		this.StartSecond = Intro.Start_sec;
		yield return new UnityEngine.WaitForSeconds(3);
		this.InfoButton.enabled = true; 
		this.SetButton.enabled = true; 
		// Re-arms InfoButton_Click now that the button is visible.
		this.InfoButtonOn = true;
		if (Intro.ProVersion == 0) this.Banner.enabled = true; 
		else this.Banner.enabled = false;
		// On the first run the manual is shown and time is frozen; Manual_Click stores
		// FirstRunMode 1 and restarts time, so this happens only until the manual is dismissed.
		if (Intro.FirstRunMode == 0) {
			Intro.ButtonSoundOn = true; 
			this.Manual.enabled = true; 
			UnityEngine.Time.timeScale = 0.00f;
		}
	}

	public virtual void Update() {
		this.Clock_year = System.DateTime.Now.Year; 
		this.Clock_mon = System.DateTime.Now.Month; 
		this.Clock_day = System.DateTime.Now.Day; 
		this.Clock_hour = System.DateTime.Now.Hour; 
		this.Clock_min = System.DateTime.Now.Minute; 
		this.Clock_sec = System.DateTime.Now.Second;
		// Converts to 12-hour form: 13 becomes 1 and 23 becomes 11, while 0 and 12 stay as they
		// are. The labels show plain numbers without zero padding.
		if (this.Clock_hour > 12) this.Clock_hour -= 12;
		this.C_Year.label.text = ("" + this.Clock_year); 
		this.C_Mon.label.text = ("" + this.Clock_mon); 
		this.C_Day.label.text = ("" + this.Clock_day); 
		this.C_Hour.label.text = ("" + this.Clock_hour); 
		this.C_Min.label.text = ("" + this.Clock_min); 
		this.C_Sec.label.text = ("" + this.Clock_sec); 
		System.DateTime now = System.DateTime.Now; 
		// The Intro start fields must form a valid date, or this constructor throws
		// ArgumentOutOfRangeException.
		System.DateTime startTime = new System.DateTime(SrartYear, SrartMonth, StartDay, StartHour, StartMinute, StartSecond); 
		System.TimeSpan elapsed = now - startTime; 
		// Days are not capped, while hours, minutes and seconds stay below 24, 60 and 60.
		DayInt = elapsed.Days; 
		HourInt = elapsed.Hours; 
		MinuteInt = elapsed.Minutes; 
		SecondInt = elapsed.Seconds; 
		// Folds days, hours and minutes back into one total; 1 day, 2 hours and 0 minutes gives
		// 1440 + 120 = 1560.
		SmokeDayMinute = (DayInt * 1440) + (HourInt * 60) + MinuteInt; 
		// SmokeSticks must lie between 1 and 1440; otherwise this division or the next one divides
		// by zero.
		SmokeStickC = 1440 / SmokeSticks; 
		// Counts whole per-stick intervals elapsed; with 20 per day, 1560 / 72 = 21.
		SmokeStickCount = (SmokeDayMinute / SmokeStickC); 
		SmokeMoneyT = SmokeMoneys / SmokePackStick; 
		// With a pack of 20 priced at 4.5, this gives 21 * 0.225 = 4.725.
		SmokeMoneyCount = (SmokeStickCount * SmokeMoneyT);
		UnityEngine.MonoBehaviour.print(SmokeMoneyCount);
		// Goal bands are in minutes, matching 3, 7, 15, 30, 180, 365 and 1825 days. Each divisor
		// is the goal's minutes divided by 100, so TargetBarDay counts up to 100 across its band.
		// For example, 2160 minutes / 43.2 = 50 in the 3-day band. A value equal to a goal, such
		// as 4320, starts the next band.
		if (SmokeDayMinute < 4320) {
			TargetBarDay = ((int) (SmokeDayMinute / 43.2f)); 
			TargetNum = 1; 
			TargetString = "3";
		}
		else if (SmokeDayMinute >= 4320 && SmokeDayMinute < 10080) {
			TargetBarDay = ((int) (SmokeDayMinute / 100.8f)); 
			TargetNum = 2; 
			TargetString = "7";
		}
		else if (SmokeDayMinute >= 10080 && SmokeDayMinute < 21600) {
			TargetBarDay = (SmokeDayMinute / 216); 
			TargetNum = 3; 
			TargetString = "15";
		}
		else if (SmokeDayMinute >= 21600 && SmokeDayMinute < 43200) {
			TargetBarDay = (SmokeDayMinute / 432); 
			TargetNum = 4; 
			TargetString = "30";
		}
		else if (SmokeDayMinute >= 43200 && SmokeDayMinute < 259200) {
			TargetBarDay = (SmokeDayMinute / 2592); 
			TargetNum = 5; 
			TargetString = "180";
		}
		else if (SmokeDayMinute >= 259200 && SmokeDayMinute < 525600) {
			TargetBarDay = (SmokeDayMinute / 5256); 
			TargetNum = 6; 
			TargetString = "365";
		}
		else if (SmokeDayMinute >= 525600 && SmokeDayMinute < 2628000) {
			TargetBarDay = (SmokeDayMinute / 26280); 
			TargetNum = 7; 
			TargetString = "1825";
		}
		else if (SmokeDayMinute >= 2628000) {
			TargetBarDay = (SmokeDayMinute / 131400); 
			TargetNum = 8; 
			TargetString = "10200";
		}
		// Uses two integer divisions, so 1560 minutes give 26 hours and then 1 day.
		System.Int32 hours = SmokeDayMinute / 60; 
		StopNowDayMin = hours / 24;
		// Bar1 and Bar2 scale with minutes, and Bar3 to Bar6 with whole days. Each factor brings
		// its bar to about 0.58 at its limit: 20 * 0.029 = 0.58, 720 * 0.000805 = 0.5796, 90 *
		// 0.00644 = 0.5796, 270 * 0.00214 = 0.5778, 365 * 0.00158 = 0.5767 and 1825 * 0.0003178 =
		// 0.58.
		if (SmokeDayMinute <= 20) Bar1Count = SmokeDayMinute * 0.029f; 
		else Bar1Count = 0.58f;
		if (SmokeDayMinute <= 720) Bar2Count = SmokeDayMinute * 0.000805f; 
		else Bar2Count = 0.58f;
		if (StopNowDayMin <= 90) Bar3Count = StopNowDayMin * 0.00644f; 
		else Bar3Count = 0.58f;
		if (StopNowDayMin <= 270) Bar4Count = StopNowDayMin * 0.00214f; 
		else Bar4Count = 0.58f;
		if (StopNowDayMin <= 365) Bar5Count = StopNowDayMin * 0.00158f; 
		else Bar5Count = 0.58f;
		if (StopNowDayMin <= 1825) Bar6Count = StopNowDayMin * 0.0003178f; 
		else Bar6Count = 0.58f;
		// GetKey stays true while the key is held, so this repeats every frame of the press; it
		// only opens the exit panel and freezes time.
		if ((UnityEngine.Input.GetKey(UnityEngine.KeyCode.Home)) || (UnityEngine.Input.GetKey(UnityEngine.KeyCode.Escape))) {
			this.ExitCollect.enabled = true; 
			UnityEngine.Time.timeScale = 0.00f;
		}
		// animate the banner 
		if (Intro.ProVersion == 0) {
			// Time.time is scaled, so the banner stops while timeScale is 0. At 10 frames per
			// second and 2.35 s the index is 23, and with 8 frames 23 % 8 = 7.
			this.index = ((int) (UnityEngine.Time.time * this.framesPerSecond)); 
			this.index = this.index % this.frames.Length; 
			this.Banner.image = this.frames[this.index];
		}
	}

	public virtual System.Collections.IEnumerator InfoButton_Click(iGUI.iGUIImage caller) {
		// InfoButtonOn acts as a one-second lock, so further clicks during that second do nothing.
		if (this.InfoButtonOn) {
			this.InfoButtonOn = false; 
			_Women.InfoOn = true;
			yield return new UnityEngine.WaitForSeconds(1);
			Intro.ButtonSoundOn3 = true; 
			this.InfoButtonOn = true;
		}
	}

	public virtual void SetButton_Click(iGUI.iGUIImage caller) {
		Intro.ButtonSoundOn3 = true; 
		// In the non-pro case Random.Range(0, 4) returns 0 to 3, so one click in four shows the
		// buy popup and freezes time instead of loading Setting.
		this.SetButton.enabled = false; 
		this.InfoButton.enabled = false;
		if (Intro.ProVersion == 0) {
			System.Int32 popupRoll = UnityEngine.Random.Range(0, 4); 
			if (popupRoll == 0) {
				this.Banner.enabled = false; 
				this.InfoButton.enabled = false; 
				this.SetButton.enabled = false; 
				this.PopUP.enabled = true; 
				this.BuyButton.enabled = true; 
				UnityEngine.Time.timeScale = 0.00f;
			}
			else UnityEngine.Application.LoadLevel("Setting");
		}
		else UnityEngine.Application.LoadLevel("Setting");
	}

	public virtual void PopUP_Click(iGUI.iGUIImage caller) {
		// Time.timeScale keeps its value across scene loads, so it is reset to 1 before leaving.
		UnityEngine.Time.timeScale = 1.00f; 
		UnityEngine.Application.LoadLevel("Setting");
	}

	public virtual void BuyButton_Click(iGUI.iGUIImage caller) {
		UnityEngine.Time.timeScale = 1.00f; 
		UnityEngine.Application.LoadLevel("Buy");
	}

	public virtual void Manual_Click(iGUI.iGUIImage caller) {
		// Persisting FirstRunMode keeps Start from showing the manual again on later runs.
		Intro.FirstRunMode = 1; 
		UnityEngine.PlayerPrefs.SetInt("FirstRunMode", 1); 
		this.Manual.enabled = false; 
		UnityEngine.Time.timeScale = 1.00f;
	}

	public virtual void Banner_Click(iGUI.iGUIImage caller) {
		Intro.ButtonSoundOn = true; 
		UnityEngine.Application.LoadLevel("Buy");
	}

	public virtual System.Collections.IEnumerator ReColButton_Click(iGUI.iGUIImage caller) {
		Intro.ButtonSoundOn = true; 
		// Time is restarted before the waits because WaitForSeconds counts scaled time and would
		// never finish at timeScale 0. The button shrinks to 0.8 and back, and the app quits after
		// a further half second.
		UnityEngine.Time.timeScale = 1.00f; 
		this.ReColButton.scaleTo(new UnityEngine.Vector2(0.8f, 0.8f), 0.0f, 0.1f, iTweeniGUI.EaseType.linear);
		yield return new UnityEngine.WaitForSeconds(0.1F);
		this.ReColButton.scaleTo(new UnityEngine.Vector2(1f, 1f), 0.0f, 0.1f, iTweeniGUI.EaseType.linear);
		yield return new UnityEngine.WaitForSeconds(0.5F); 
		UnityEngine.Application.Quit();
	}

	public virtual System.Collections.IEnumerator ExitColButton_Click(iGUI.iGUIImage caller) {
		Intro.ButtonSoundOn = true; 
		// Uses the same press animation as ReColButton_Click, but hides the exit panel and leaves
		// the scene running instead of quitting.
		UnityEngine.Time.timeScale = 1.00f; 
		this.ExitColButton.scaleTo(new UnityEngine.Vector2(0.8f, 0.8f), 0.0f, 0.1f, iTweeniGUI.EaseType.linear);
		yield return new UnityEngine.WaitForSeconds(0.1F);
		this.ExitColButton.scaleTo(new UnityEngine.Vector2(1f, 1f), 0.0f, 0.1f, iTweeniGUI.EaseType.linear);
		yield return new UnityEngine.WaitForSeconds(0.5F); 
		this.ExitCollect.enabled = false;
	} 

	public virtual void Main() {
	}

}
