/*
 * Drives a settings screen built from iGUI elements. Start loads saved counts from PlayerPrefs,
 * picks Korean or English textures from Intro.LanguageKor, and decides whether to offer the setup
 * button or the one-time manual. Update redraws the panel every frame from shared state: a
 * four-step entry form (TexNum 0 to 3, InputItemNum 1 to 3) fed by keypad click handlers,
 * frame-cycled animations, and the elapsed time since the saved start, which can switch to the
 * "TargetDay" scene. Click handlers change fields or static Intro values and leave the redrawing
 * to Update. Confirm_Click parses and saves the three entries, StarStop_Click records the start
 * time when none is recorded, and the mode and game buttons save Intro settings before loading
 * another scene.
 */
using System.Collections;
using System;

using UnityEngine;

using iGUI;

[Serializable]
public class iGUICode_Setting : MonoBehaviour {		

/// <summary>
/// Bound in Awake. If several instances are live, the last to wake wins, and getInstance returns
/// null before any Awake has run.
/// </summary>
[NonSerializedAttribute]
static iGUICode_Setting instance;		

[HideInInspectorAttribute]
public iGUILabel Lang;
[HideInInspectorAttribute]
public iGUIContainer ExitCollect;
[HideInInspectorAttribute]
public iGUIImage ExitColButton;
[HideInInspectorAttribute]
public iGUIImage ReColButton;
[HideInInspectorAttribute]
public iGUIImage ExitPan;
public Texture2D ExitPanImg;
public Texture2D ExitPanImgEng;
[HideInInspectorAttribute]
public iGUIImage StopEdit;
[HideInInspectorAttribute]
public iGUIContainer Starts;
[HideInInspectorAttribute]
public iGUIImage StartInfo;
[HideInInspectorAttribute]
public iGUILabel SYear;
[HideInInspectorAttribute]
public iGUILabel SMonth;
[HideInInspectorAttribute]
public iGUILabel SDay;
[HideInInspectorAttribute]
public iGUILabel SHour;
public Texture2D SimgKor;
public Texture2D SimgEng;
[HideInInspectorAttribute]
public iGUIImage Manual;
[HideInInspectorAttribute]
public iGUIImage Dev01;
[HideInInspectorAttribute]
public iGUIImage Dev02;
[HideInInspectorAttribute]
public iGUIContainer MainButton;
[HideInInspectorAttribute]
public iGUIImage RunModeB;
[HideInInspectorAttribute]
public iGUIImage ShotModeB;
[HideInInspectorAttribute]
public iGUIImage MainButtonPan;
public Texture2D MainButtonImgEng;
public Texture2D MainButtonImgKor;
[HideInInspectorAttribute]
public iGUIContainer GameButton;
[HideInInspectorAttribute]
public iGUIImage HitGameB;
[HideInInspectorAttribute]
public iGUIImage ShotGameB;
[HideInInspectorAttribute]
public iGUIImage GameButtonPan;
public Texture2D GameButtonImgEng;
public Texture2D GameButtonImgKor;
[HideInInspectorAttribute]
public iGUIImage Po;
/// <summary>
/// Cycled at framesPerSecond while PoOn is set. Update takes the index modulo the array length, so
/// the array must hold at least one texture whenever PoOn is true.
/// </summary>
public Texture2D[] frames;
/// <summary>
/// One shared rate for every frame-cycled animation in Update (Po, Confirm, guide and Cour images),
/// counted in frames per second of scaled time.
/// </summary>
public float framesPerSecond = 10;
public bool PoOn;
[HideInInspectorAttribute]
public iGUIContainer Info;
[HideInInspectorAttribute]
public iGUILabel InfoText01;
[HideInInspectorAttribute]
public iGUILabel InfoText02;
[HideInInspectorAttribute]
public iGUILabel InfoText03;
/// <summary>
/// Static, so the values outlive a scene load. Start and Confirm_Click both refill them from
/// PlayerPrefs, and Update prints them.
/// </summary>
[NonSerializedAttribute]
public static int InfoText01Num;
[NonSerializedAttribute]
public static int InfoText02Num;
[NonSerializedAttribute]
public static float InfoText03Num;
[HideInInspectorAttribute]
public iGUIContainer Key;
[HideInInspectorAttribute]
public iGUIImage Num00;
[HideInInspectorAttribute]
public iGUIImage Num01;
[HideInInspectorAttribute]
public iGUIImage Num02;
[HideInInspectorAttribute]
public iGUIImage Num03;
[HideInInspectorAttribute]
public iGUIImage Num04;
[HideInInspectorAttribute]
public iGUIImage Num05;
[HideInInspectorAttribute]
public iGUIImage Num06;
[HideInInspectorAttribute]
public iGUIImage Num07;
[HideInInspectorAttribute]
public iGUIImage Num08;
[HideInInspectorAttribute]
public iGUIImage Num09;
[HideInInspectorAttribute]
public iGUIImage NumJum;
[HideInInspectorAttribute]
public iGUIImage Reset;
[HideInInspectorAttribute]
public iGUILabel InputItem01;
[HideInInspectorAttribute]
public iGUILabel InputItem02;
[HideInInspectorAttribute]
public iGUILabel InputItem03;
[HideInInspectorAttribute]
public iGUIContainer Set;
[HideInInspectorAttribute]
public iGUIImage Tex01;
[HideInInspectorAttribute]
public iGUIImage Tex02;
[HideInInspectorAttribute]
public iGUIImage Tex03;
[HideInInspectorAttribute]
public iGUIImage Mark01;
[HideInInspectorAttribute]
public iGUIImage Mark02;
[HideInInspectorAttribute]
public iGUIImage Mark03;
public Texture2D MarkImg01;
public Texture2D MarkImg02;
[HideInInspectorAttribute]
public iGUIImage Confirm;
[HideInInspectorAttribute]
public iGUIImage Resets;
[HideInInspectorAttribute]
public iGUIImage SetStart;
[HideInInspectorAttribute]
public iGUIImage StarStop;
[HideInInspectorAttribute]
public iGUIImage Set01;
[HideInInspectorAttribute]
public iGUIImage Set02;
[HideInInspectorAttribute]
public iGUIImage Set03;
[HideInInspectorAttribute]
public iGUIImage Set06;
[HideInInspectorAttribute]
public iGUIImage Set07;
[HideInInspectorAttribute]
public iGUIRoot root1;

/// <summary>
/// Selects the entry field the keypad writes to: 1 feeds the value saved as DayStickCount, 2
/// PackStickCount and 3 PackPrice.
/// </summary>
public int InputItemNum = 1;
/// <summary>
/// Raw keypad text for the three fields. Update caps their lengths at 3, 2 and 5 characters through
/// the Input0xStop flags and shows the active one in its label.
/// </summary>
public String InputItemNum01;
public String InputItemNum02;
public String InputItemNum03;
public Texture2D SmokeStopStartImg01;
public Texture2D SmokeStopStartImg01Kor;
public Texture2D SmokeStopStartImg02;
public Texture2D SmokeStopStartImg02Kor;
/// <summary>
/// Recomputed every frame in Update from the field lengths. The keypad handlers refuse to append
/// while the flag for the active field is true.
/// </summary>
public bool Input01Stop;
public bool Input02Stop;
public bool Input03Stop;
public Texture2D TexImg01;
public Texture2D TexImg01Kor;
public Texture2D TexImg02;
/// <summary>
/// Form step, 0 to 3. Each Tex0x_Click advances it by one, only from the step before and only when
/// the previous field is non-empty; Update picks the visible fields and textures from it.
/// </summary>
public int TexNum;
/// <summary>
/// A value of 1 makes Update show the Set panel and hide Info and SetStart; 0 reverses that. This
/// only applies while FirstSetting is 1 and SmokeStopStart is 0.
/// </summary>
public int SetStarts;
public bool ConfilmOk;
public bool ConfilmOn;
public Texture2D[] ConfilmImg;
public Texture2D[] ConfilmImgKor;
public Texture2D ResetImgEng;
public Texture2D ResetImgKor;
[HideInInspectorAttribute]
public iGUIImage inpoBG;
public Texture2D inpoBGEng;
public Texture2D inpoBGKor;
[HideInInspectorAttribute]
public iGUIImage inpoBG2;
public Texture2D inpoBG2Eng;
public Texture2D inpoBG2Kor;
[HideInInspectorAttribute]
public iGUIImage SetBG;
public Texture2D SetBGEng;
public Texture2D SetBGKor;
public Texture2D ManualEng;
public Texture2D ManualKor;
[HideInInspectorAttribute]
public iGUIContainer ExitButton;
[HideInInspectorAttribute]
public iGUIImage SetExit;
[HideInInspectorAttribute]
public iGUIImage SetInfo;
[HideInInspectorAttribute]
public iGUIContainer SetInfos;
[HideInInspectorAttribute]
public iGUIImage InfoPan;
[HideInInspectorAttribute]
public iGUIImage Game01;
[HideInInspectorAttribute]
public iGUIImage Game02;
[HideInInspectorAttribute]
public iGUIImage InfoExit;
/// <summary>
/// Progress through the Dev01, Dev01, Dev02 tap sequence that opens the "Develop" scene.
/// </summary>
public int DevCount;
[HideInInspectorAttribute]
public iGUIImage GuidePo01;
[HideInInspectorAttribute]
public iGUIImage GuidePo02;
[HideInInspectorAttribute]
public iGUIImage GuidePo03;
[HideInInspectorAttribute]
public iGUIImage GuidePo04;
public Texture2D[] GuidePoImg;
/// <summary>
/// Turns on the GuidePoImg frame cycling in Update. The handlers decide which of the four guide
/// images are enabled.
/// </summary>
public bool GuidePo;
/// <summary>
/// Whole minutes since the saved start time, recomputed every frame in Update.
/// </summary>
public int SmokeDayMinute;
[HideInInspectorAttribute]
public iGUIImage Cour01;
[HideInInspectorAttribute]
public iGUIImage Cour02;
[HideInInspectorAttribute]
public iGUIImage Cour03;
public bool CourOn;
public Texture2D[] CourImg;

/// <summary>
/// The static instace binding.
/// </summary>
public void Awake() {
	instance = this;
}

/// <summary>
/// Returns the binded instance.
/// </summary>
public static iGUICode_Setting getInstance() {
	return instance;
}
	
/// <summary>
/// Runs as a coroutine so the exit button and the Po animation appear only after 2 s of scaled
/// time.
/// </summary>
public IEnumerator Start () {
  Screen.orientation = ScreenOrientation.Landscape;
  Screen.sleepTimeout = SleepTimeout.NeverSleep;
	SetInfos.enabled = false;
	ExitButton.enabled = false;
	
	// Reads back what Confirm_Click saved. PlayerPrefs returns 0 for keys never written, so a
	// first run shows zeros.
	InfoText01Num = PlayerPrefs.GetInt("DayStickCount");
	InfoText02Num = PlayerPrefs.GetInt("PackStickCount"); 
	InfoText03Num = PlayerPrefs.GetFloat("PackPrice"); 
	GuidePo = false;
	GuidePo01.enabled = false;
	GuidePo02.enabled = false;
	GuidePo03.enabled = false;
	GuidePo04.enabled = false;
	CourOn = false; 
	DevCount = 0; 
	InputItemNum = 1;
	TexNum = 0;
	Manual.enabled = false;
	ExitCollect.enabled = false;

	// Each localized element gets its Korean or English texture once here. Update swaps Tex,
	// StarStop and Confirm textures every frame by the same flag.
	if(Intro.LanguageKor){
	  ExitPan.image = ExitPanImg;  
	  inpoBG.image = inpoBGKor;
	  inpoBG2.image = inpoBG2Kor;
	  SetBG.image = SetBGKor;
	  MainButtonPan.image = MainButtonImgKor;
	  GameButtonPan.image = GameButtonImgKor;
	  Manual.image = ManualKor;
	  StartInfo.image = SimgKor;
	  Resets.image = ResetImgKor;
	}else{
      ExitPan.image = ExitPanImgEng;  
	  inpoBG.image = inpoBGEng;
	  inpoBG2.image = inpoBG2Eng;
	  SetBG.image = SetBGEng;
	  MainButtonPan.image = MainButtonImgEng;
	  GameButtonPan.image = GameButtonImgEng;
	  Manual.image = ManualEng;
	  StartInfo.image = SimgEng;
	  Resets.image = ResetImgEng;
	}
  

	// FirstSetting stays 0 until SetStart_Click sets and saves it, so until then only the SetStart
	// button is offered. Otherwise, FirstSetting2 at 0 shows the manual once through
	// FirstSetting2.
	if (Intro.FirstSetting == 0) {	
	  Info.enabled = false;
      SetStart.enabled = true;
	}else if(Intro.FirstSetting2 == 0){
      StartCoroutine(FirstSetting2());
	}

	
	MainButton.enabled = false;
    GameButton.enabled = false;
	ConfilmOn = false;
	ConfilmOk = false;
	Input01Stop = false;
	Input02Stop = false;
	Input03Stop = false;
	InputItem01.enabled = true;
	InputItem02.enabled = false;
	InputItem03.enabled = false;
	Tex01.enabled = true;
	Tex02.enabled = false;
	Tex03.enabled = false;
	Key.enabled = false;
	NumJum.enabled = false;
	Confirm.enabled = false;
	Resets.enabled = false;
	Cour01.enabled = false;
	Cour02.enabled = false;
	Cour03.enabled = false;	
	PoOn = false;
	// Delays the exit button and the Po animation by 2 s of scaled time.
	yield return new WaitForSeconds(2);
	ExitButton.enabled = true;
    // Po animates only while no start has been recorded (SmokeStopStart 0). SetStart_Click and
    // Tex01_Click hide it again.
    if (Intro.SmokeStopStart == 0) {
	  PoOn = true;
	  Po.enabled = true;
	}
}

/// <summary>
/// The game loop.
/// </summary>
public void Update () {
  if(PoOn){
	// Time.time is scaled, so the animation freezes while timeScale is 0. Example: at 2.35 s and
	// 10 fps the raw index is 23, and with 8 frames 23 % 8 gives frame 7.
	int index = (int)(Time.time * framesPerSecond);
		index = index % frames.Length;
		Po.image = frames[index];
	}
	if(ConfilmOn){
		int indexs = (int)(Time.time * framesPerSecond);
		indexs = indexs % ConfilmImg.Length;
		// Both Confirm arrays use the same index, taken modulo ConfilmImg.Length, so ConfilmImgKor
		// needs at least as many entries.
		if(Intro.LanguageKor) Confirm.image = ConfilmImgKor[indexs];
		else Confirm.image = ConfilmImg[indexs];
	}
	// The form and settings marks are only drawn once SetStart_Click has set FirstSetting to 1.
	if(Intro.FirstSetting == 1){
		// At step 0 the first step texture shows and field 1 stays hidden until Tex01_Click.
		if(TexNum == 0) {
			if(Intro.LanguageKor) Tex01.image = TexImg01Kor;
		    else Tex01.image = TexImg01;
			InputItem01.enabled = false;
		}
		else if(TexNum == 1) {
			Tex01.image = TexImg02;
			InputItem01.enabled = true;
			if(InputItemNum01.Length >= 1) {Tex02.enabled = true;}
			if(Intro.LanguageKor) Tex02.image = TexImg01Kor;
            else Tex02.image = TexImg01;
		}
		else if(TexNum == 2) {
			// From step 2 on, earlier fields stay visible but are set passive.
			InputItem01.passive = true;
			Tex02.image = TexImg02;
			InputItem02.enabled = true;
			if(InputItemNum02.Length >= 1) {Tex03.enabled = true;}
			if(Intro.LanguageKor) Tex03.image = TexImg01Kor;
            else Tex03.image = TexImg01;
		}
		else if(TexNum == 3) {
			InputItem02.passive = true;
			Tex03.image = TexImg02;
			InputItem03.enabled = true;
			// Confirm and Resets only appear once the price field is non-empty; Confirm's handler
			// also waits for a digit.
			if(InputItemNum03.Length >= 1) {Confirm.enabled = true; ConfilmOn = true; Resets.enabled = true; }
		}
		
		// Before the start is recorded, SetStarts chooses between the entry button and the form.
		// After that, the StarStop, main and game buttons and the start-date container show.
		if(Intro.SmokeStopStart == 0) {  	
			if(SetStarts == 0) {
				SetStart.enabled = true;
				Set.enabled = false;
				Info.enabled = true;	
			}else{
				Set.enabled = true;
				SetStart.enabled = false;
				Info.enabled = false;
			}
			Starts.enabled = false;
			if(Intro.LanguageKor) StarStop.image = SmokeStopStartImg01Kor;
            else StarStop.image = SmokeStopStartImg01;
		}else{
			SetStart.enabled = false;
			Info.enabled = true;
			StarStop.enabled = true;
			if(Intro.LanguageKor) StarStop.image = SmokeStopStartImg02Kor;
            else StarStop.image = SmokeStopStartImg02;
			MainButton.enabled = true;
			GameButton.enabled = true;
			Starts.enabled = true;
		}		
  
		// A filled field gets MarkImg02 and hides its Cour hint, and an empty one falls back to
		// MarkImg01. Filling field 3 also stops the Cour animation and hides the third guide.
		if(InputItemNum01.Length >= 1) {Mark01.image = MarkImg02; Cour01.enabled = false;} else {Mark01.image = MarkImg01;}
		if(InputItemNum02.Length >= 1) {Mark02.image = MarkImg02; Cour02.enabled = false;} else {Mark02.image = MarkImg01;}
		if(InputItemNum03.Length >= 1) {GuidePo03.enabled = false; Mark03.image = MarkImg02;  Cour03.enabled = false;  CourOn = false; } else {Mark03.image = MarkImg01;}
  
		// Only the active field's label is refreshed; the others keep the last text written while
		// they were active.
		if(InputItemNum == 1) InputItem01.label.text = InputItemNum01;
		else if(InputItemNum == 2) InputItem02.label.text = InputItemNum02;
		else if(InputItemNum == 3) InputItem03.label.text = InputItemNum03;

		// Example: "12" has length 2, below 3, so field 1 still accepts digits. After "123" the
		// flag turns on and later taps are ignored. The price cap of 5 allows, for example,
		// "12.50".
		if(InputItemNum01.Length < 3) Input01Stop = false; else Input01Stop = true;
		if(InputItemNum02.Length < 2) Input02Stop = false; else Input02Stop = true;
		if(InputItemNum03.Length < 5) Input03Stop = false; else Input03Stop = true;
		// Concatenating with string.Empty turns the numbers into text; the float is formatted with
		// the current culture.
		InfoText01.label.text = string.Empty +InfoText01Num;
		InfoText02.label.text = string.Empty +InfoText02Num;
		InfoText03.label.text = string.Empty +InfoText03Num;
 
	    // A check value of 0 draws MarkImg02. GraphicLevel lights exactly one of Set06 and Set07.
	    if(Intro.CheckSet01Num == 0) Set01.image = MarkImg02; else Set01.image = MarkImg01;
		if(Intro.CheckSet02Num == 0) Set02.image = MarkImg02; else Set02.image = MarkImg01;
		if(Intro.CheckSet03Num == 0) Set03.image = MarkImg02; else Set03.image = MarkImg01;
		if(Intro.GraphicLevel == 0){Set06.image = MarkImg02; Set07.image = MarkImg01;}else{Set06.image = MarkImg01; Set07.image = MarkImg02;}
    } 
	  // These labels update every frame, even before FirstSetting is 1.
	  SYear.label.text = string.Empty +Intro.Start_year;
	  SMonth.label.text = string.Empty +Intro.Start_mon;
	  SDay.label.text = string.Empty +Intro.Start_day;
	  SHour.label.text = string.Empty +Intro.Start_hour;
	  // GetKey is true on every frame the key is held, so the exit dialog stays open with time
	  // paused until ExitColButton_Click or ReColButton_Click restores timeScale.
	  if(Input.GetKey(KeyCode.Home) || Input.GetKey(KeyCode.Escape)){
		ExitCollect.enabled = true;
		Time.timeScale = 0;
      }
	  if(GuidePo){
		int Index = (int)(Time.time * framesPerSecond);
		Index = Index % GuidePoImg.Length;
		GuidePo01.image = GuidePoImg[Index];
		GuidePo02.image = GuidePoImg[Index];
	    GuidePo03.image = GuidePoImg[Index];
	    GuidePo04.image = GuidePoImg[Index];
	  }

	  if(CourOn){
		int CIndex = (int)(Time.time * framesPerSecond);
		CIndex = CIndex % CourImg.Length;
		Cour01.image = CourImg[CIndex];
	    Cour02.image = CourImg[CIndex];
	    Cour03.image = CourImg[CIndex];
	  }
	  
	  //흡연닷수 계산
	  DateTime now = DateTime.Now;
	  // The start comes from Intro's saved fields and seconds are dropped, so the count has minute
	  // resolution.
	  DateTime startTime = new DateTime(Intro.Start_year, Intro.Start_mon, Intro.Start_day, Intro.Start_hour, Intro.Start_min, 0);
	  TimeSpan elapsed = now - startTime;
	  int day = elapsed.Days;
	  int hour = elapsed.Hours;
	  int min = elapsed.Minutes;
	   
	  // Example: an elapsed span of 3 days, 2 h and 5 min gives 3*1440 + 2*60 + 5 = 4445 minutes.
	  SmokeDayMinute = day*1440+hour*60+min; 
	    
      // The windows in minutes: 4320 is 3 days, 10080 is 7, 21600 is 15, 43200 is 30, 259200 is
      // 180, 525600 is 365 and 2628000 is 1825. Each window fires only while its TargetDay flag is
      // 0, and the flag is set to 1 before "TargetDay" loads. The 4445 from the example falls in
      // the first window.
      if(Intro.TargetDay01 == 0 && Intro.SmokeStopStart == 1 && 4320 < SmokeDayMinute && SmokeDayMinute < 10080)
      {Intro.TargetDay01 = 1; Application.LoadLevel("TargetDay");}
	  if(Intro.TargetDay02 == 0 && Intro.SmokeStopStart == 1 && 10080 < SmokeDayMinute && SmokeDayMinute < 21600)
      {Intro.TargetDay02 = 1; Application.LoadLevel("TargetDay");}
	  if(Intro.TargetDay03 == 0 && Intro.SmokeStopStart == 1 && 21600 < SmokeDayMinute && SmokeDayMinute < 43200)
      {Intro.TargetDay03 = 1; Application.LoadLevel("TargetDay");}
	  if(Intro.TargetDay04 == 0 && Intro.SmokeStopStart == 1 && 43200 < SmokeDayMinute && SmokeDayMinute < 259200)
      {Intro.TargetDay04 = 1; Application.LoadLevel("TargetDay");}
	    if(Intro.TargetDay05 == 0 && Intro.SmokeStopStart == 1 && 259200 < SmokeDayMinute && SmokeDayMinute < 525600)
      {Intro.TargetDay05 = 1; Application.LoadLevel("TargetDay");}
	    if(Intro.TargetDay06 == 0 && Intro.SmokeStopStart == 1 && 525600 < SmokeDayMinute && SmokeDayMinute < 2628000)
      {Intro.TargetDay06 = 1; Application.LoadLevel("TargetDay");}
	    if(Intro.TargetDay07 == 0 && Intro.SmokeStopStart == 1 && 2628000 < SmokeDayMinute)
      {Intro.TargetDay07 = 1; Application.LoadLevel("TargetDay");}
	
    }

/// <summary>
/// Waits 2 s, then hides the exit button, shows Manual and stops scaled time until Manual_Click.
/// </summary>
public IEnumerator FirstSetting2(){
	yield return new WaitForSeconds(2);
	ExitButton.enabled = false;
	Intro.ButtonSoundOn = true;
	Manual.enabled = true;
	Time.timeScale = 0;
}
/// <summary>
/// Sets and saves FirstSetting2 so later runs of Start skip the manual. It restores timeScale so
/// scaled waits and animations run again.
/// </summary>
public void Manual_Click(iGUIImage caller){
  Manual.enabled = false;
  ExitButton.enabled = true;
  Intro.FirstSetting2 = 1; 
  PlayerPrefs.SetInt("FirstSetting2", 1);
  Time.timeScale = 1;
}

/// <summary>
/// Press feedback scales the button to 0.8 for 0.1 s and back. After another 0.5 s the form resets
/// to step 0 with empty fields and the first guide shown.
/// </summary>
public IEnumerator SetStart_Click(iGUIImage caller) {
  Intro.ButtonSoundOn = true;
  Po.enabled = false;
  PoOn = false;
  // Only happens on the first run, because FirstSetting turns 1 at the end of this handler.
  if(Intro.FirstSetting == 0) SetCamera.SetCameraMove = true;
  SetStart.scaleTo(new Vector2(0.8f, 0.8f), 0f, 0.1f, iTweeniGUI.EaseType.linear);
  yield return new WaitForSeconds(0.1f);
  SetStart.scaleTo(new Vector2(1, 1), 0f, 0.1f, iTweeniGUI.EaseType.linear);
  yield return new WaitForSeconds(0.5f);
	GuidePo04.enabled = false;
	// SetStarts 1 makes Update show the Set panel in place of SetStart and Info.
	SetStarts = 1; 
    TexNum = 0;
	InputItemNum = 1;
	InputItemNum01 = string.Empty;
	InputItemNum02 = string.Empty;
	InputItemNum03 = string.Empty;
	GuidePo = true;
	GuidePo01.enabled = true;
	GuidePo02.enabled = false;
	GuidePo03.enabled = false;
	
	ConfilmOk = false;
	Input01Stop = false;
	Input02Stop = false;
	Input03Stop = false;
	InputItem01.enabled = true;
	InputItem02.enabled = false;
	InputItem03.enabled = false;
	Tex01.enabled = true;
	Tex02.enabled = false;
	Tex03.enabled = false;
	Key.enabled = false;
	Confirm.enabled = false;
	ConfilmOn = false;
	Resets.enabled = false;
	// From the next frame, Update draws the form, because this flag gates that whole block.
	Intro.FirstSetting = 1;	
    PlayerPrefs.SetInt("FirstSetting", 1);
}
	


/// <summary>
/// Sets BGStyle 0, saves it with the other Intro settings, sets SetCH.RunAniStart2 and loads "Game"
/// 3.1 s after the press (0.1 + 0.5 + 2.5).
/// </summary>
public IEnumerator RunModeB_Click(iGUIImage caller) {
	Intro.ButtonSoundOn3 = true;
	Intro.BGStyle = 0;
  RunModeB.scaleTo(new Vector2(0.8f, 0.8f), 0f, 0.1f, iTweeniGUI.EaseType.linear);
  yield return new WaitForSeconds(0.1f);
  RunModeB.scaleTo(new Vector2(1, 1), 0f, 0.1f, iTweeniGUI.EaseType.linear);
  
  PlayerPrefs.SetInt("CheckSet01", Intro.CheckSet01Num);
  PlayerPrefs.SetInt("CheckSet02", Intro.CheckSet02Num);
  PlayerPrefs.SetInt("CheckSet03", Intro.CheckSet03Num);
  PlayerPrefs.SetInt("BGStyle", Intro.BGStyle);
  PlayerPrefs.SetInt("GraphicLevel", Intro.GraphicLevel);
  
  SetStart.enabled = false;
  yield return new WaitForSeconds(0.5f);
  SetCH.RunAniStart2 = true;
  yield return new WaitForSeconds(2.5f);
  Application.LoadLevel("Game");
}
/// <summary>
/// Same sequence as RunModeB_Click but with BGStyle 1. An Intro.ProVersion of 1 loads "Shot", and
/// any other value loads "_LiteShot".
/// </summary>
public IEnumerator ShotModeB_Click(iGUIImage caller) {
  Intro.ButtonSoundOn3 = true;
  Intro.BGStyle = 1;
  ShotModeB.scaleTo(new Vector2(0.8f, 0.8f), 0f, 0.1f, iTweeniGUI.EaseType.linear);
  yield return new WaitForSeconds(0.1f);
  ShotModeB.scaleTo(new Vector2(1, 1), 0f, 0.1f, iTweeniGUI.EaseType.linear);
  
  PlayerPrefs.SetInt("CheckSet01", Intro.CheckSet01Num);
  PlayerPrefs.SetInt("CheckSet02", Intro.CheckSet02Num);
  PlayerPrefs.SetInt("CheckSet03", Intro.CheckSet03Num);
  PlayerPrefs.SetInt("BGStyle", Intro.BGStyle);
  PlayerPrefs.SetInt("GraphicLevel", Intro.GraphicLevel);
  
  SetStart.enabled = false;
  yield return new WaitForSeconds(0.5f);
  SetCH.RunAniStart2 = true;
  yield return new WaitForSeconds(2.5f);
  if(Intro.ProVersion == 1) Application.LoadLevel("Shot");
  else Application.LoadLevel("_LiteShot")	;
}

/// <summary>
/// Leaves BGStyle unchanged and saves its current value, then loads "Attack" 3.1 s after the press.
/// </summary>
public IEnumerator HitGameB_Click(iGUIImage caller) {
  Intro.ButtonSoundOn3 = true;
  HitGameB.scaleTo(new Vector2(0.8f, 0.8f), 0f, 0.1f, iTweeniGUI.EaseType.linear);
  yield return new WaitForSeconds(0.1f);
  HitGameB.scaleTo(new Vector2(1, 1), 0f, 0.1f, iTweeniGUI.EaseType.linear);
  PlayerPrefs.SetInt("CheckSet01", Intro.CheckSet01Num);
  PlayerPrefs.SetInt("CheckSet02", Intro.CheckSet02Num);
  PlayerPrefs.SetInt("CheckSet03", Intro.CheckSet03Num);
  PlayerPrefs.SetInt("BGStyle", Intro.BGStyle);
  PlayerPrefs.SetInt("GraphicLevel", Intro.GraphicLevel);
  yield return new WaitForSeconds(0.5f);
  SetCH.RunAniStart2 = true;
  yield return new WaitForSeconds(2.5f);
  Application.LoadLevel("Attack");
}
/// <summary>
/// Same as HitGameB_Click, except a ProVersion of 1 loads "Gun" and any other value loads
/// "_LiteGun".
/// </summary>
public IEnumerator ShotGameB_Click(iGUIImage caller) {
  Intro.ButtonSoundOn3 = true;
  ShotGameB.scaleTo(new Vector2(0.8f, 0.8f), 0f, 0.1f, iTweeniGUI.EaseType.linear);
  yield return new WaitForSeconds(0.1f);
  ShotGameB.scaleTo(new Vector2(1, 1), 0f, 0.1f, iTweeniGUI.EaseType.linear);
  PlayerPrefs.SetInt("CheckSet01", Intro.CheckSet01Num);
  PlayerPrefs.SetInt("CheckSet02", Intro.CheckSet02Num);
  PlayerPrefs.SetInt("CheckSet03", Intro.CheckSet03Num);
  PlayerPrefs.SetInt("BGStyle", Intro.BGStyle);
  PlayerPrefs.SetInt("GraphicLevel", Intro.GraphicLevel);
  yield return new WaitForSeconds(0.5f);
  SetCH.RunAniStart2 = true;
  yield return new WaitForSeconds(2.5f);
  if(Intro.ProVersion == 1) Application.LoadLevel("Gun");
  else Application.LoadLevel("_LiteGun");
}

//최초세팅값 컨트롤러
public void Tex01_Click(iGUIImage caller){
  // Acts only at step 0. It hides Po, starts the first guide and Cour hint, opens the keypad and
  // moves to step 1 with field 1 active. The keypad closes only in Confirm_Click or Resets_Click.
  Po.enabled = false;
		if(TexNum == 0) {
			GuidePo01.enabled = true;
	        GuidePo02.enabled = false;
	        GuidePo03.enabled = false;
			
			Cour01.enabled = true;      
	        Cour02.enabled = false;
	        Cour03.enabled = false;
	        CourOn = true; 
			
			Intro.ButtonSoundOn2 = true;
			TexNum = 1;
			InputItemNum = 1;
			Key.enabled = true;
		}
}
/// <summary>
/// Needs step 1 and a non-empty field 1. It moves to step 2 and points the keypad at field 2.
/// </summary>
public void Tex02_Click(iGUIImage caller){
		if(TexNum == 1 && InputItemNum01.Length>= 1) {
			GuidePo01.enabled = false;
	        GuidePo02.enabled = true;
	        GuidePo03.enabled = false;

	        Cour01.enabled = false;
			Cour02.enabled = true;      
	        Cour03.enabled = false;
	        CourOn = true;
	     
			
			Intro.ButtonSoundOn2 = true;
			TexNum = 2;
			InputItemNum = 2;
		}
}
public void Tex03_Click(iGUIImage caller){
		// Needs step 2 and a non-empty field 2. The point key is offered only when
		// Intro.LanguageKor is false, so Korean users enter whole-number prices.
		if(TexNum == 2 && InputItemNum02.Length >= 1) {
		    if(Intro.LanguageKor == false) NumJum.enabled = true;
			GuidePo01.enabled = false;
	        GuidePo02.enabled = false;
	        GuidePo03.enabled = true;
			
			Cour01.enabled = false;
			Cour02.enabled = false;
		    Cour03.enabled = true;
		    CourOn = true;
	        
			Intro.ButtonSoundOn2 = true;
			TexNum = 3;
			InputItemNum = 3;
		}
	
}

/// 최종세팅값
public IEnumerator Confirm_Click(iGUIImage caller){
		// Confirm requires step 3 and a price that is more than a lone point. Both counts are
		// non-empty by then because the earlier steps required it.
		if(TexNum == 3 && InputItemNum03.Length >= 1 && InputItemNum03 != ".") {
			// Closes the form: stops the guides and the Confirm animation, hides the keypad, and
			// sets SetStarts to 0 so Update returns to SetStart and Info.
			NumJum.enabled = false;
			Intro.ButtonSoundOn = true;
			GuidePo = false;
			GuidePo01.enabled = false;
	        GuidePo02.enabled = false;
	        GuidePo03.enabled = false;
			
			ConfilmOk = true;
			Confirm.enabled = false;
			ConfilmOn = false;
			Key.enabled = false;
			SetStarts = 0; //셋팅창 닫기
			
			// Parsed before the first wait. The keypad gives the counts digits only and the price
			// one point at most, so each entry parses.
			int DayStickCount = int.Parse(InputItemNum01);
			int PackStickCount = int.Parse(InputItemNum02);
			float PackPrice = float.Parse(InputItemNum03, System.Globalization.CultureInfo.InvariantCulture);
				
			// Values are saved after 0.5 s and read back 0.5 s later into the static Info values,
			// so Update shows what PlayerPrefs holds. Example: "12.5" is saved as PackPrice 12.5.
			yield return new WaitForSeconds(0.5f);
	    	PlayerPrefs.SetInt("DayStickCount", DayStickCount);
	    	PlayerPrefs.SetInt("PackStickCount", PackStickCount);
	    	PlayerPrefs.SetFloat("PackPrice", PackPrice);
		
		    yield return new WaitForSeconds(0.5f);
	    	InfoText01Num = PlayerPrefs.GetInt("DayStickCount");
	    	InfoText02Num = PlayerPrefs.GetInt("PackStickCount"); 
	    	InfoText03Num = PlayerPrefs.GetFloat("PackPrice"); 
	    	// StarStop and the fourth guide appear here after a successful confirm.
	    	StarStop.enabled = true;
			
	    	GuidePo = true;
			GuidePo04.enabled = true;
		}
}
public void Resets_Click(iGUIImage caller){
		// Confirm's guard, less its lone-point test. Discards all three entries and restarts the
		// form at step 0 without saving anything.
		if(TexNum == 3 && InputItemNum03.Length >= 1) {
			NumJum.enabled = false;
			Intro.ButtonSoundOn = true;
			GuidePo = false;
			GuidePo01.enabled = false;
	        GuidePo02.enabled = false;
	        GuidePo03.enabled = false;
			
			// SetStarts stays 1, so unlike Confirm_Click the form remains open for new entries.
			SetStarts = 1; 
    		TexNum = 0;
			InputItemNum = 1;
			InputItemNum01 = string.Empty;
			InputItemNum02 = string.Empty;
			InputItemNum03 = string.Empty;
			ConfilmOk = false;
			Input01Stop = false;
			Input02Stop = false;
			Input03Stop = false;
			InputItem01.enabled = true;
			InputItem02.enabled = false;
			InputItem03.enabled = false;
			Tex01.enabled = true;
			Tex02.enabled = false;
			Tex03.enabled = false;
			Key.enabled = false;
			Confirm.enabled = false;
			ConfilmOn = false;
			Resets.enabled = false;
			GuidePo = true;
		    GuidePo01.enabled = true;
	        GuidePo02.enabled = false;
	        GuidePo03.enabled = false;
		}
}
public IEnumerator StarStop_Click(iGUIImage caller){
  Intro.ButtonSoundOn = true;
  StarStop.scaleTo(new Vector2(0.8f, 0.8f), 0f, 0.1f, iTweeniGUI.EaseType.linear);
  yield return new WaitForSeconds(0.1f);
  StarStop.scaleTo(new Vector2(1, 1), 0f, 0.1f, iTweeniGUI.EaseType.linear);
  
	GuidePo04.enabled = false;
	GuidePo = false;
	
	// With no start recorded, this stores the current time as the start, saves it and the
	// settings, and sets SetCH.RunAniStart. It loads "Game" 3.6 s after the press.
	// Intro.SmokeStopStart turns 1 just before the load, while its saved copy is written at once.
	if(Intro.SmokeStopStart == 0){
		PlayerPrefs.SetInt("SmokeStopStart", 1); 
		Intro.Start_year = DateTime.Now.Year;
	    Intro.Start_mon = DateTime.Now.Month;
	    Intro.Start_day = DateTime.Now.Day;
	    Intro.Start_hour = DateTime.Now.Hour;
        Intro.Start_min = DateTime.Now.Minute;
	    Intro.Start_sec = DateTime.Now.Second;
		yield return new WaitForSeconds(0.5f);
		StarStop.enabled = false;
		
		PlayerPrefs.SetInt("Start_year", Intro.Start_year);
	    PlayerPrefs.SetInt("Start_mon", Intro.Start_mon);
	    PlayerPrefs.SetInt("Start_day", Intro.Start_day);
	    PlayerPrefs.SetInt("Start_hour", Intro.Start_hour);
	    PlayerPrefs.SetInt("Start_min", Intro.Start_min);
	    PlayerPrefs.SetInt("Start_sec", Intro.Start_sec);
		
		PlayerPrefs.SetInt("CheckSet01", Intro.CheckSet01Num);
        PlayerPrefs.SetInt("CheckSet02", Intro.CheckSet02Num);
        PlayerPrefs.SetInt("CheckSet03", Intro.CheckSet03Num);
        PlayerPrefs.SetInt("BGStyle", Intro.BGStyle);
		PlayerPrefs.SetInt("GraphicLevel", Intro.GraphicLevel);
		yield return new WaitForSeconds(0.5f);
		SetCH.RunAniStart = true;
		yield return new WaitForSeconds(2.5f);
		Intro.SmokeStopStart = 1;
		Application.LoadLevel("Game");
    }else{
		// Once a start is recorded, the same button loads "Fail" 0.6 s after the press.
		StarStop.enabled = false;
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("Fail");
	}
}



/// <summary>
/// Set01 to Set03 flip their Intro check values between 0 and 1, and Update redraws the marks. The
/// values are saved only by handlers that leave the scene or close the exit dialog.
/// </summary>
public void  Set01_Click(iGUIImage caller){
		if(Intro.CheckSet01Num == 0) Intro.CheckSet01Num = 1; else Intro.CheckSet01Num = 0;
	}
public void  Set02_Click(iGUIImage caller){
		if(Intro.CheckSet02Num == 0) Intro.CheckSet02Num = 1; else Intro.CheckSet02Num = 0;
	}
	
	public void  Set03_Click(iGUIImage caller){
		if(Intro.CheckSet03Num == 0) Intro.CheckSet03Num = 1; else Intro.CheckSet03Num = 0;
	}
	
	/// <summary>
	/// Set06 and Set07 keep CheckSet01Num equal to GraphicLevel, so picking a level also overwrites
	/// the Set01 toggle.
	/// </summary>
	public void  Set06_Click(iGUIImage caller){
		Intro.GraphicLevel = 0;
		Intro.CheckSet01Num = 0;
	}
	
	public void  Set07_Click(iGUIImage caller){
	Intro.GraphicLevel = 1;
		Intro.CheckSet01Num = 1;
	}


/// <summary>
/// Each digit handler appends to the active field unless its cap is reached; the sound and press
/// animation run even when nothing is appended. Example: field 2 holding "1" becomes "10", after
/// which Input02Stop blocks more digits.
/// </summary>
public IEnumerator Num00_Click(iGUIImage caller){
  Intro.ButtonSoundOn3 = true;
  if(InputItemNum == 1 && Input01Stop == false) InputItemNum01 = InputItemNum01 + "0";
  else if(InputItemNum == 2 && Input02Stop == false) InputItemNum02 = InputItemNum02 + "0";
  else if (InputItemNum == 3 && Input03Stop == false) InputItemNum03= InputItemNum03 + "0";  
  Num00.scaleTo(new Vector2(0.8f, 0.8f), 0f, 0.1f, iTweeniGUI.EaseType.linear);
  yield return new WaitForSeconds(0.1f);
  Num00.scaleTo(new Vector2(1, 1), 0f, 0.1f, iTweeniGUI.EaseType.linear);
  }
public IEnumerator Num01_Click(iGUIImage caller){
  Intro.ButtonSoundOn3 = true;
  if(InputItemNum == 1 && Input01Stop == false) InputItemNum01 = InputItemNum01 + "1";
  else if(InputItemNum == 2 && Input02Stop == false) InputItemNum02 = InputItemNum02 + "1";
  else if (InputItemNum == 3 && Input03Stop == false) InputItemNum03= InputItemNum03 + "1";  
  Num01.scaleTo(new Vector2(0.8f, 0.8f), 0f, 0.1f, iTweeniGUI.EaseType.linear);
  yield return new WaitForSeconds(0.1f);
  Num01.scaleTo(new Vector2(1, 1), 0f, 0.1f, iTweeniGUI.EaseType.linear);
  }
public IEnumerator Num02_Click(iGUIImage caller){
  Intro.ButtonSoundOn3 = true;
  if(InputItemNum == 1 && Input01Stop == false) InputItemNum01 = InputItemNum01 + "2";
  else if(InputItemNum == 2 && Input02Stop == false) InputItemNum02 = InputItemNum02 + "2";
  else if (InputItemNum == 3 && Input03Stop == false) InputItemNum03= InputItemNum03 + "2";  
  Num02.scaleTo(new Vector2(0.8f, 0.8f), 0f, 0.1f, iTweeniGUI.EaseType.linear);
  yield return new WaitForSeconds(0.1f);
  Num02.scaleTo(new Vector2(1, 1), 0f, 0.1f, iTweeniGUI.EaseType.linear);
  }
public IEnumerator Num03_Click(iGUIImage caller){
  Intro.ButtonSoundOn3 = true;
  if(InputItemNum == 1 && Input01Stop == false) InputItemNum01 = InputItemNum01 + "3";
  else if(InputItemNum == 2 && Input02Stop == false) InputItemNum02 = InputItemNum02 + "3";
  else if (InputItemNum == 3 && Input03Stop == false) InputItemNum03= InputItemNum03 + "3";  
  Num03.scaleTo(new Vector2(0.8f, 0.8f), 0f, 0.1f, iTweeniGUI.EaseType.linear);
  yield return new WaitForSeconds(0.1f);
  Num03.scaleTo(new Vector2(1, 1), 0f, 0.1f, iTweeniGUI.EaseType.linear);
  } 
public IEnumerator Num04_Click(iGUIImage caller){
  Intro.ButtonSoundOn3 = true;
  if(InputItemNum == 1 && Input01Stop == false) InputItemNum01 = InputItemNum01 + "4";
  else if(InputItemNum == 2 && Input02Stop == false) InputItemNum02 = InputItemNum02 + "4";
  else if (InputItemNum == 3 && Input03Stop == false) InputItemNum03= InputItemNum03 + "4";  
  Num04.scaleTo(new Vector2(0.8f, 0.8f), 0f, 0.1f, iTweeniGUI.EaseType.linear);
  yield return new WaitForSeconds(0.1f);
  Num04.scaleTo(new Vector2(1, 1), 0f, 0.1f, iTweeniGUI.EaseType.linear);
  }
public IEnumerator Num05_Click(iGUIImage caller){
  Intro.ButtonSoundOn3 = true;
  if(InputItemNum == 1 && Input01Stop == false) InputItemNum01 = InputItemNum01 + "5";
  else if(InputItemNum == 2 && Input02Stop == false) InputItemNum02 = InputItemNum02 + "5";
  else if (InputItemNum == 3 && Input03Stop == false) InputItemNum03= InputItemNum03 + "5";  
  Num05.scaleTo(new Vector2(0.8f, 0.8f), 0f, 0.1f, iTweeniGUI.EaseType.linear);
  yield return new WaitForSeconds(0.1f);
  Num05.scaleTo(new Vector2(1, 1), 0f, 0.1f, iTweeniGUI.EaseType.linear);
  }
public IEnumerator Num06_Click(iGUIImage caller){
  Intro.ButtonSoundOn3 = true;
  if(InputItemNum == 1 && Input01Stop == false) InputItemNum01 = InputItemNum01 + "6";
  else if(InputItemNum == 2 && Input02Stop == false) InputItemNum02 = InputItemNum02 + "6";
  else if (InputItemNum == 3 && Input03Stop == false) InputItemNum03= InputItemNum03 + "6";  
  Num06.scaleTo(new Vector2(0.8f, 0.8f), 0f, 0.1f, iTweeniGUI.EaseType.linear);
  yield return new WaitForSeconds(0.1f);
  Num06.scaleTo(new Vector2(1, 1), 0f, 0.1f, iTweeniGUI.EaseType.linear);
  }
public IEnumerator Num07_Click(iGUIImage caller){
  Intro.ButtonSoundOn3 = true;
  if(InputItemNum == 1 && Input01Stop == false) InputItemNum01 = InputItemNum01 + "7";
  else if(InputItemNum == 2 && Input02Stop == false) InputItemNum02 = InputItemNum02 + "7";
  else if (InputItemNum == 3 && Input03Stop == false) InputItemNum03= InputItemNum03 + "7";  
  Num07.scaleTo(new Vector2(0.8f, 0.8f), 0f, 0.1f, iTweeniGUI.EaseType.linear);
  yield return new WaitForSeconds(0.1f);
  Num07.scaleTo(new Vector2(1, 1), 0f, 0.1f, iTweeniGUI.EaseType.linear);
  }
public IEnumerator Num08_Click(iGUIImage caller){
  Intro.ButtonSoundOn3 = true;
  if(InputItemNum == 1 && Input01Stop == false) InputItemNum01 = InputItemNum01 + "8";
  else if(InputItemNum == 2 && Input02Stop == false) InputItemNum02 = InputItemNum02 + "8";
  else if (InputItemNum == 3 && Input03Stop == false) InputItemNum03= InputItemNum03 + "8";  
  Num08.scaleTo(new Vector2(0.8f, 0.8f), 0f, 0.1f, iTweeniGUI.EaseType.linear);
  yield return new WaitForSeconds(0.1f);
  Num08.scaleTo(new Vector2(1, 1), 0f, 0.1f, iTweeniGUI.EaseType.linear);
  }
public IEnumerator Num09_Click(iGUIImage caller){
  Intro.ButtonSoundOn3 = true;
  if(InputItemNum == 1 && Input01Stop == false) InputItemNum01 = InputItemNum01 + "9";
  else if(InputItemNum == 2 && Input02Stop == false) InputItemNum02 = InputItemNum02 + "9";
  else if (InputItemNum == 3 && Input03Stop == false) InputItemNum03= InputItemNum03 + "9";  
  Num09.scaleTo(new Vector2(0.8f, 0.8f), 0f, 0.1f, iTweeniGUI.EaseType.linear);
  yield return new WaitForSeconds(0.1f);
  Num09.scaleTo(new Vector2(1, 1), 0f, 0.1f, iTweeniGUI.EaseType.linear);
  }   
/// <summary>
/// Appends a point the same way as a digit. The price field takes one point at most; in the other
/// fields the length cap is the only limit.
/// </summary>
public IEnumerator NumJum_Click(iGUIImage caller){
  Intro.ButtonSoundOn3 = true;
  if(InputItemNum == 1 && Input01Stop == false) InputItemNum01 = InputItemNum01 + ".";
  else if(InputItemNum == 2 && Input02Stop == false) InputItemNum02 = InputItemNum02 + ".";
  else if (InputItemNum == 3 && Input03Stop == false && !InputItemNum03.Contains(".")) InputItemNum03= InputItemNum03 + ".";  
  NumJum.scaleTo(new Vector2(0.8f, 0.8f), 0f, 0.1f, iTweeniGUI.EaseType.linear);
  yield return new WaitForSeconds(0.1f);
  NumJum.scaleTo(new Vector2(1, 1), 0f, 0.1f, iTweeniGUI.EaseType.linear);
  }
    
/// <summary>
/// Clears only the active field and leaves TexNum and the other entries as they are. Update then
/// redraws that field's mark as empty.
/// </summary>
public IEnumerator Reset_Click(iGUIImage caller){
  Intro.ButtonSoundOn3 = true;
  if(InputItemNum == 1) InputItemNum01 = string.Empty; else if (InputItemNum == 2) InputItemNum02= string.Empty; else if (InputItemNum == 3) InputItemNum03 = string.Empty; 
  Reset.scaleTo(new Vector2(0.8f, 0.8f), 0f, 0.1f, iTweeniGUI.EaseType.linear);
  yield return new WaitForSeconds(0.1f);
  Reset.scaleTo(new Vector2(1, 1), 0f, 0.1f, iTweeniGUI.EaseType.linear);
  }
  
/// <summary>
/// Opens the exit dialog after the press animation and pauses scaled time, the same state the Home
/// or Escape key produces.
/// </summary>
public IEnumerator SetExit_Click(iGUIImage caller) {
  Intro.ButtonSoundOn = true;
  SetExit.scaleTo(new Vector2(0.8f, 0.8f), 0f, 0.1f, iTweeniGUI.EaseType.linear);
  yield return new WaitForSeconds(0.1f);
  SetExit.scaleTo(new Vector2(1, 1), 0f, 0.1f, iTweeniGUI.EaseType.linear);
  yield return new WaitForSeconds(0.5f);
  ExitCollect.enabled = true;
  Time.timeScale = 0;
}


/// <summary>
/// Shows SetInfos 1.1 s after the press and pauses time. InfoExit_Click, Game01_Click and
/// Game02_Click restore it.
/// </summary>
public IEnumerator SetInfo_Click(iGUIImage caller) {
  Intro.ButtonSoundOn = true;
  SetInfo.scaleTo(new Vector2(0.8f, 0.8f), 0f, 0.1f, iTweeniGUI.EaseType.linear);
  yield return new WaitForSeconds(0.1f);
  SetInfo.scaleTo(new Vector2(1, 1), 0f, 0.1f, iTweeniGUI.EaseType.linear);
  yield return new WaitForSeconds(1);
  SetInfos.enabled = true;
  Time.timeScale = 0;
}
public void InfoExit_Click(iGUIImage caller) {
  Intro.ButtonSoundOn = true;
  Time.timeScale = 1;
  SetInfos.enabled = false;
}

/// <summary>
/// Restores time first, because the 0.5 s wait that follows uses scaled time and would never end
/// while paused. It then opens an external page with Application.OpenURL.
/// </summary>
public IEnumerator Game01_Click(iGUIImage caller) {
  Intro.ButtonSoundOn = true;
  Time.timeScale = 1;
  SetInfos.enabled = false;
  yield return new WaitForSeconds(0.5f);
  Application.OpenURL("market://details?id=com.example.defence");

}
/// <summary>
/// Same steps as Game01_Click with a different page.
/// </summary>
public IEnumerator Game02_Click(iGUIImage caller) {
  Intro.ButtonSoundOn = true;
  Time.timeScale = 1;
  SetInfos.enabled = false;
  yield return new WaitForSeconds(0.5f);
  Application.OpenURL("market://details?id=com.example.coin");
}
/// <summary>
/// Time.timeScale is global and survives the scene load, so it is reset here before loading
/// "PlayMovie".
/// </summary>
public void PlayMovieButton_Click(iGUIImage caller) {
  Time.timeScale = 1;
  Application.LoadLevel("PlayMovie");
}

/// <summary>
/// Example: the taps Dev01, Dev01, Dev02 take DevCount from 0 to 1 to 2 and then load "Develop". A
/// third Dev01 tap resets the count to 0.
/// </summary>
public void Dev01_Click(iGUIImage caller) {
	if(DevCount == 0) DevCount = 1; 
	else if (DevCount == 1) DevCount = 2; 
	else DevCount = 0;
}

/// <summary>
/// At 1, a Dev02 tap cancels the sequence; at 0 it does nothing.
/// </summary>
public void Dev02_Click(iGUIImage caller) {
	if(DevCount == 1) DevCount = 0; 
	else if (DevCount == 2) Application.LoadLevel("Develop");
}


/// <summary>
/// Quits the application 0.6 s after the press. Time is restored first so the scaled waits can
/// elapse.
/// </summary>
public IEnumerator ReColButton_Click(iGUIImage caller) {
  Intro.ButtonSoundOn = true;
  Time.timeScale = 1;
  ReColButton.scaleTo(new Vector2(0.8f, 0.8f), 0f, 0.1f, iTweeniGUI.EaseType.linear);
  yield return new WaitForSeconds(0.1f);
  ReColButton.scaleTo(new Vector2(1, 1), 0f, 0.1f, iTweeniGUI.EaseType.linear);
  yield return new WaitForSeconds(0.5f);
  Application.Quit();
}
/// <summary>
/// Resumes time, saves the start time and settings from Intro, and closes the exit dialog 0.6 s
/// after the press without leaving the scene.
/// </summary>
public IEnumerator ExitColButton_Click(iGUIImage caller) {
  Intro.ButtonSoundOn = true;
  Time.timeScale = 1;
  ExitColButton.scaleTo(new Vector2(0.8f, 0.8f), 0f, 0.1f, iTweeniGUI.EaseType.linear);
  yield return new WaitForSeconds(0.1f);
  ExitColButton.scaleTo(new Vector2(1, 1), 0f, 0.1f, iTweeniGUI.EaseType.linear);
  PlayerPrefs.SetInt("Start_year", Intro.Start_year);
  PlayerPrefs.SetInt("Start_mon", Intro.Start_mon);
  PlayerPrefs.SetInt("Start_day", Intro.Start_day);
  PlayerPrefs.SetInt("Start_hour", Intro.Start_hour);
  PlayerPrefs.SetInt("Start_min", Intro.Start_min);
  PlayerPrefs.SetInt("Start_sec", Intro.Start_sec);
  PlayerPrefs.SetInt("CheckSet01", Intro.CheckSet01Num);
  PlayerPrefs.SetInt("CheckSet02", Intro.CheckSet02Num);
  PlayerPrefs.SetInt("CheckSet03", Intro.CheckSet03Num);
  PlayerPrefs.SetInt("BGStyle", Intro.BGStyle);
  PlayerPrefs.SetInt("GraphicLevel", Intro.GraphicLevel);
  yield return new WaitForSeconds(0.5f);
  ExitCollect.enabled = false;
}
/// <summary>
/// Loads "Edit" 0.6 s after the press without changing timeScale.
/// </summary>
public IEnumerator StopEdit_Click(iGUIImage caller) {
  StopEdit.scaleTo(new Vector2(0.8f, 0.8f), 0f, 0.1f, iTweeniGUI.EaseType.linear);
  yield return new WaitForSeconds(0.1f);
  StopEdit.scaleTo(new Vector2(1, 1), 0f, 0.1f, iTweeniGUI.EaseType.linear);
  yield return new WaitForSeconds(0.5f);
  Application.LoadLevel("Edit");
}
}
