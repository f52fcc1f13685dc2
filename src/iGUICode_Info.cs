/*
 * Drives the tracker screen. Start localizes the images, loads the per-day stick count, sticks per
 * pack and pack price from PlayerPrefs, and copies the start moment from Intro. It then reveals
 * the main panel after three seconds. Every frame, Update recomputes the time elapsed since that
 * moment, the sticks and money it stands for, and the fill of one target bar and three info bars.
 * The click handlers toggle an info guide with a camera animation, open the Setting scene, dismiss
 * the first-run manual and answer the exit panel that Home or Escape raises. Pausing works through
 * Time.timeScale.
 */
using UnityEngine;
using System.Collections;
using System;
using iGUI;

[System.Serializable]
public class iGUICode_Info : MonoBehaviour
{

#region , Singleton
	[System.NonSerialized] static iGUICode_Info instance =null; 
	/// <summary>
	/// Each Awake overwrites the static slot, so getInstance returns the most recently awakened
	/// component, or null before any has awoken.
	/// </summary>
	public void Awake() { instance =this; }
	public static iGUICode_Info getInstance() {return instance; }
#endregion

// Local Hide in Inspector
[HideInInspector] 	public iGUIImage image1;
[HideInInspector] 	public iGUIImage Manual;
[HideInInspector] 	public iGUIProgressBar TargetBar;
[HideInInspector] 	public iGUILabel I_Day;
[HideInInspector] 	public iGUILabel I_Hour;
[HideInInspector] 	public iGUILabel I_Min;
[HideInInspector] 	public iGUILabel I_Sec;
[HideInInspector] 	public iGUILabel I_Stick;
[HideInInspector] 	public iGUILabel I_Money;
[HideInInspector] 	public iGUILabel T_Day;

// Public var
public float SmokeMoneys;
/// <summary>
/// Sticks per day, read from the DayStickCount preference in Start; Update divides the 1440 minutes
/// of a day by it.
/// </summary>
public int SmokeSticks;
	public int SmokePackStick;

	/// <summary>
	/// The six start fields are copied from Intro in Start and rebuilt into a DateTime on every
	/// Update.
	/// </summary>
	public int SrartYear;
	public int SrartMonth;
	public int StartDay;
	public int StartHour;
	public int StartMinute;
	public int StartSecond;

	public string T_DayString;
	public int TargetBarDays;

[HideInInspector] 	public iGUIRoot root1; 
[HideInInspector] 	public iGUIImage InfoPan;
	public Texture2D InfoPanImg;
	public Texture2D InfoPanImgKor;


	
[HideInInspector] 	public iGUIContainer InfoGuide;
[HideInInspector] 	public iGUIImage Infomation;

[HideInInspector] 	public iGUIProgressBar InfoBar01;
[HideInInspector] 	public iGUIProgressBar InfoBar02;
[HideInInspector] 	public iGUIProgressBar InfoBar03;

public float InfoBar01Num;
	public float InfoBar02Num;
	public float InfoBar03Num;

[HideInInspector] 	public iGUIContainer Info;

[HideInInspector] 	public iGUIImage InfoButton;
[HideInInspector] 	public iGUIImage SetButton;



public bool InfoButtonOn;
	/// <summary>
	/// Static, so the guide's open or closed state is shared by every instance; Start resets it to
	/// false.
	/// </summary>
	[System.NonSerialized]
	public static bool SetOn;
	/// <summary>
	/// Busy flag that makes InfoButton_Click ignore clicks until its closing two-second wait ends.
	/// </summary>
	public bool InfoButtonClick;

public Texture2D ManualEng;
	public Texture2D ManualKor;
	public Texture2D InfomationImgKor;
	public Texture2D InfomationImg;

[HideInInspector] 	public iGUIContainer ExitCollect;

[HideInInspector] 	public iGUIImage ExitColButton;
[HideInInspector] 	public iGUIImage ReColButton;
[HideInInspector] 	public iGUIImage ExitPan;

	public Texture2D ExitPanImg;
	public Texture2D ExitPanImgEng;
	public Texture2D SetButtonEng;
	public Texture2D SetButtonKor;
	public Texture2D InfoButtonEng;
	public Texture2D InfoButtonKor;



/// <summary>
/// Runs up to its first yield before the first Update, so the start-time fields are filled before
/// Update builds a DateTime from them.
/// </summary>
public IEnumerator Start (){
ExitCollect.enabled = false;    
		InfoGuide.enabled = false;
		Manual.enabled = false;
		InfoButtonClick = false;
		
		// The screen stays on while the counter runs.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Info.enabled = false;
		SetButton.enabled = false;
		InfoButton.enabled = false;

if (Intro.LanguageKor){
InfoPan.image = InfoPanImgKor;
Manual.image = ManualKor;
Infomation.image = InfomationImgKor;
ExitPan.image = ExitPanImg;
			SetButton.image = SetButtonKor;
	InfoButton.image = InfoButtonKor;
}else{
		 InfoPan.image = InfoPanImg;
									 Manual.image = ManualEng;
									 Infomation.image = InfomationImg;
									 ExitPan.image = ExitPanImgEng;
										 SetButton.image = SetButtonEng;
	  InfoButton.image = InfoButtonEng;
}

SetOn = false;
		InfoButtonOn = false;
		// PlayerPrefs returns 0 for a key that was never stored.
		SmokeSticks = PlayerPrefs.GetInt("DayStickCount");
		SmokePackStick = PlayerPrefs.GetInt("PackStickCount");
		SmokeMoneys = PlayerPrefs.GetFloat("PackPrice");
		SrartYear = Intro.Start_year;
		SrartMonth = Intro.Start_mon;
		StartDay = Intro.Start_day;
		StartHour = Intro.Start_hour;
		StartMinute = Intro.Start_min;
		StartSecond = Intro.Start_sec;
		// Scaled-time wait; it only completes while Time.timeScale is above zero.
		yield return new WaitForSeconds(3);
		Info.enabled = true;
		SetButton.enabled = true;
		InfoButton.enabled = true;

// FirstShotMode 0 shows the manual and freezes scaled time until Manual_Click sets the mode to 1
// and restores the scale.
if (Intro.FirstShotMode==0){
Intro.ButtonSoundOn = true;
			Manual.enabled =true;
			Time.timeScale = 0;
}
	}


public  void Update (){
 
        DateTime now = DateTime.Now;

        DateTime startTime = new DateTime(SrartYear, SrartMonth, StartDay, StartHour, StartMinute, StartSecond);

        TimeSpan elapsed = now - startTime; 
		
		 // These are components of the span, not totals, so hour stays within 0 to 23 and minute
		 // within 0 to 59.
		 int day = elapsed.Days;
        int hour = elapsed.Hours;
		int minute = elapsed.Minutes;
		int second = elapsed.Seconds;  
		
		// Whole minutes elapsed, seconds dropped: 2 days 3 hours 15 minutes gives 2880 + 180 + 15
		// = 3075.
		int counttime = (day  * 1440)+(hour  * 60) + minute;
		// Integer minutes per stick: 20 sticks a day gives 1440 / 20 = 72, so 3075 minutes count
		// as 3075 / 72 = 42 sticks.
		int countstick = 1440 / (SmokeSticks); 
		int stickcount = counttime / (countstick);
	    // Price of one stick: 4500 per pack of 20 gives 225, so 42 sticks show 9450.
	    float sticksmoney = SmokeMoneys / SmokePackStick; 
		float moneycount = stickcount * sticksmoney;  

					I_Day.label.text = string.Empty + day;
                 I_Hour.label.text = string.Empty + hour;
				I_Min.label.text = string.Empty + minute;
				 I_Sec.label.text = string.Empty + second;
				I_Stick.label.text = string.Empty + stickcount;
				I_Money.label.text = string.Empty + moneycount;


// Target
if (counttime < 4320){
// Each branch scales the bar toward 100 at its upper bound: 4320 / 43.2 = 100, and 3075 minutes
// give 71. Later branches divide integers, so the bar moves in whole steps.
TargetBarDays = (int)(counttime / 43.2f);
TargetBar.value = TargetBarDays;
T_Day.label.text = "3day";
}else if (counttime >= 4320 && counttime < 10080){
TargetBarDays = (int)(counttime / 100.8f);
TargetBar.value = TargetBarDays;
T_Day.label.text = "7day";
}else if (counttime >= 10080 && counttime < 21600){
TargetBarDays = counttime / 216;
TargetBar.value = TargetBarDays;
T_Day.label.text = "15day";
}else if (counttime >= 21600 && counttime < 43200){
TargetBarDays = counttime / 432;
TargetBar.value = TargetBarDays;
T_Day.label.text = "1month";
}else if (counttime >= 43200 && counttime < 259200){
TargetBarDays = counttime / 2592;
TargetBar.value = TargetBarDays;
T_Day.label.text = "6month";
}else if (counttime >= 259200 && counttime < 525600){
TargetBarDays = counttime / 5256;
TargetBar.value = TargetBarDays;
T_Day.label.text = "1year";
}else if (counttime >= 525600 && counttime < 2628000){
// From 2628000 minutes on no branch matches, so the bar and target label keep what they last
// showed.
TargetBarDays = counttime / 26280;
TargetBar.value = TargetBarDays;
T_Day.label.text = "5year";
};
 
// InfoBarUp
if (counttime <= 2628000){
// Each info bar fills from 0 to 100 across its own range: 2628000 / 26280, 388800 / 3888 and
// 129600 / 1296 all equal 100. Past its range a bar is no longer updated.
InfoBar01.value = counttime / 26280;
}

if (counttime <= 388800){
InfoBar02.value = counttime / 3888;
}

if (counttime <= 129600){
InfoBar03.value = counttime / 1296;
}


// GetKey is true on every frame the key is held, so the panel and pause are reapplied until
// release.
if(Input.GetKey(KeyCode.Home) || Input.GetKey(KeyCode.Escape))
		{
			ExitCollect.enabled = true;
			Time.timeScale = 0;
		}
 
}


        /// <summary>
        /// Shows the guide one second after starting the camera animation in. Closing reverses the
        /// panels at once. A final two-second wait keeps InfoButtonClick set so repeated clicks are
        /// dropped.
        /// </summary>
        public IEnumerator InfoButton_Click (iGUIImage caller){
if (InfoButtonClick == false){
Intro.ButtonSoundOn3 = true;
InfoButtonClick = true;
            if (SetOn == false)
            {
                SetOn = true;
                ShotCamera.CameraAniIn = true;
                Info.enabled = false;
				ShotCH_Spawn.SkullOn = true;
				yield return new WaitForSeconds(1);
				 InfoGuide.enabled = true;
            }
            else
            {
                SetOn = false;
                ShotCamera.CameraAniOut = true;
                Info.enabled = true;
				ShotCH_Spawn.WomenOn = true;
				InfoGuide.enabled = false;
            };
			yield return new WaitForSeconds(2);
			InfoButtonClick = false;
		}
   }


        /// <summary>
        /// Both buttons are disabled before the half-second wait so no further click lands before
        /// the Setting scene loads.
        /// </summary>
        public IEnumerator SetButton_Click (iGUIImage caller){
Intro.ButtonSoundOn3 = true;
			SetButton.enabled = false;
			InfoButton.enabled = false;
			yield return new WaitForSeconds(0.5f);
          Application.LoadLevel("Setting");
        
        }


		/// <summary>
		/// Writes mode 1 to Intro and to the FirstShotMode preference, then resumes the scaled time
		/// paused in Start.
		/// </summary>
		public void Manual_Click (iGUIImage caller){
		
		Intro.FirstShotMode = 1;
PlayerPrefs.SetInt("FirstShotMode", 1);
Manual.enabled =false;
			Time.timeScale = 1.0f;
		}

		/// <summary>
		/// Resumes time first, because the WaitForSeconds calls below use scaled time and would
		/// never finish while the exit panel holds timeScale at 0.
		/// </summary>
		public IEnumerator ReColButton_Click (iGUIImage caller){
Intro.ButtonSoundOn = true;
Time.timeScale = 1.0f;
					ReColButton.scaleTo(new Vector2(0.8f,0.8f),0,0.1f,iTweeniGUI.EaseType.linear);
				yield return new WaitForSeconds(0.1f);
				ReColButton.scaleTo(new Vector2(1,1),0,0.1f,iTweeniGUI.EaseType.linear);
					
					yield return new WaitForSeconds(0.5f);
					Application.Quit();
		}

		/// <summary>
		/// Same resume and press pulse as ReColButton_Click, but hides the exit panel instead of
		/// quitting.
		/// </summary>
		public IEnumerator ExitColButton_Click (iGUIImage caller){
Intro.ButtonSoundOn = true;

Time.timeScale = 1.0f;
					ExitColButton.scaleTo(new Vector2(0.8f,0.8f),0,0.1f,iTweeniGUI.EaseType.linear);
				yield return new WaitForSeconds(0.1f);
				ExitColButton.scaleTo(new Vector2(1,1),0,0.1f,iTweeniGUI.EaseType.linear);
					
					yield return new WaitForSeconds(0.5f);
					ExitCollect.enabled = false;
		}


public void Main (){
}
}
