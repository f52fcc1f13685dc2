/*
 * Shows a panel behind a login. Until the password matches, Update only copies the field's text
 * into PassString, and LoginButton_Click swaps LoginPan for DevPan and sets DevelopOn. While
 * DevelopOn is true, Update redraws three on/off mark pairs from Intro.ProVersion,
 * Intro.SmokeStopStart and Intro.LanguageKor and shows the stored start date. The mark handlers
 * change those values, the plus and minus buttons move the start date within bounds taken from the
 * date captured in Start, and Reset_Click zeroes saved progress. Exit_Click saves the date fields
 * and loads the Setting scene.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using iTweeniGUI;
using iGUI;

public class iGUICode_Develop : MonoBehaviour {
	
	static	iGUICode_Develop	instance;
	
	[HideInInspector]	public	iGUIButton		Reset;
	[HideInInspector]	public	iGUIPasswordField		Pass;
	
	[HideInInspector]	public	iGUIContainer	LoginPan;
	[HideInInspector]	public	iGUIContainer	DevPan;
						public	Texture2D	MarkOnImg;
						public	Texture2D	MarkOffImg;
	
	[HideInInspector]	public	iGUILabel		Day;
	[HideInInspector]	public	iGUILabel		Month;
	[HideInInspector]	public	iGUILabel		Year;
	
	[HideInInspector]	public	iGUIButton		LoginButton;
	[HideInInspector]	public	iGUIButton		ADD1Day;
	[HideInInspector]	public	iGUIButton		ADD1Month;
	[HideInInspector]	public	iGUIButton		ADD1Year;
	[HideInInspector]	public	iGUIButton		Maner1Day;
	[HideInInspector]	public	iGUIButton		Maner1Month;
	[HideInInspector]	public	iGUIButton		Maner1Year;
	[HideInInspector]	public	iGUIButton		Exit;
	
	[HideInInspector]	public	iGUIImage		image1;
	
	[HideInInspector]	public	iGUIImage		Mark01;
	[HideInInspector]	public	iGUIImage		Mark02;	
	[HideInInspector]	public	iGUIImage		Mark05;
	[HideInInspector]	public	iGUIImage		Mark06;	
	[HideInInspector]	public	iGUIImage		Mark07;
	[HideInInspector]	public	iGUIImage		Mark08;		
	[HideInInspector]	public	iGUIRoot		root1;
	
				/// <summary>
				/// Snapshot of the device date, taken once in Start. The ADD buttons use it as
				/// their upper bound, so the bound does not follow the clock while the scene stays
				/// open.
				/// </summary>
				public	int			Clock_year;
				public	int			Clock_month;
				public	int			Clock_day;
				/// <summary>
				/// Selects which branch Update runs; only LoginButton_Click sets it.
				/// </summary>
				public	bool			DevelopOn;	
				public	string			PassString;
		
	public void Awake()
	{
		instance = this;
	}
	
	public static iGUICode_Develop getInstance()
	{
		return instance;
	}
		
	public void Start () 
	{
		Pass.value = string.Empty;
	
		DevPan.enabled = false;
		LoginPan.enabled = true;
		
		DevelopOn = false;
		
		Clock_year = 	System.DateTime.Now.	Year;
		Clock_month = 	System.DateTime.Now.	Month;
		Clock_day = 	System.DateTime.Now.	Day;
		
	}
	
	public void Update ()
	{
		bool a = true;
		
		if( DevelopOn == a)
		{
			// In each pair exactly one mark is on: Mark01 for any nonzero ProVersion, Mark02 only
			// for 0.
			if(	Intro.ProVersion == 0 )
			{
				Mark01.image = MarkOffImg;
				Mark02.image = MarkOnImg;
			}else{
				Mark01.image = MarkOnImg;
				Mark02.image = MarkOffImg;
			}
			
			if(	Intro.SmokeStopStart == 0 )
			{
				Mark05.image = MarkOffImg;
				Mark06.image = MarkOnImg;
			}else{
				Mark05.image = MarkOnImg;
				Mark06.image = MarkOffImg;
			}
			
			if(	Intro.LanguageKor == a )
			{
				Mark07.image = MarkOnImg;
				Mark08.image = MarkOffImg;
			}else{
				Mark07.image = MarkOffImg;
				Mark08.image = MarkOnImg;
			}
			
			Day.label.text = "" + Intro.Start_day;
			Month.label.text = "" + Intro.Start_mon;
			Year.label.text = "" + Intro.Start_year;
		}else{
			// Refreshed every frame, so LoginButton_Click compares whatever text was in the field
			// as of the last frame.
			PassString = Pass.value;
		}
	}
	
	public void LoginButton_Click(iGUIButton caller)
	{
		// The field is cleared on both outcomes, so a wrong entry must be typed again.
		if( PassString == "0000" )
		{
			print ("aaa");
		
			LoginPan.enabled = false;
			DevPan.	enabled = true;
			DevelopOn = true;
			Pass.value = string.Empty;
		}else
		{
			Pass.value = string.Empty;
		}
	}
	
	public void Mark01_Click(iGUIImage caller)
	{
		Intro.ProVersion = 1;
		
		PlayerPrefs.SetInt("ProVersion",Intro.ProVersion);
	}
	
	public void Mark02_Click(iGUIImage caller)
	{
		Intro.ProVersion = 0;
		
		PlayerPrefs.SetInt("ProVersion",Intro.ProVersion);
	}
	
	public void Mark05_Click(iGUIImage caller)
	{
		Intro.SmokeStopStart = 1;
		
		PlayerPrefs.SetInt("SmokeStopStart",Intro.SmokeStopStart);
	}
	
	public void Mark06_Click(iGUIImage caller)
	{
		Intro.SmokeStopStart = 0;
		
		PlayerPrefs.SetInt("SmokeStopStart",Intro.SmokeStopStart);
	}
	
	/// <summary>
	/// Unlike the other marks, the language choice is only set in Intro, not written to PlayerPrefs
	/// here.
	/// </summary>
	public void Mark07_Click(iGUIImage caller)
	{	
		Intro.LanguageKor = true;
	
	}
	
	public void Mark08_Click(iGUIImage caller)
	{	
		Intro.LanguageKor = false;
	}
	
	public void ADD1Day_Click(iGUIButton caller)
	{
		// The day may rise to the current day, or to 31 when the stored year and month are
		// earlier. For example, stored month 4 of the clock's year against clock month 5 gives
		// 12Y+4 < 12Y+5, so the limit is 31; in the same month the limit is Clock_day.
		if(	Intro.Start_day < Clock_day || (Intro.Start_year * 12 + Intro.Start_mon < Clock_year * 12 + Clock_month && Intro.Start_day < 31) )
		Intro.Start_day = Intro.Start_day + 1;
	}
	
	public void ADD1Month_Click(iGUIButton caller)
	{
		// With clock month 5 in the same year, the month stops at 5; in an earlier year it can
		// climb to 12.
		if(	Intro.Start_mon < Clock_month || (Intro.Start_year < Clock_year && Intro.Start_mon < 12) ) 
		Intro.Start_mon = Intro.Start_mon + 1;
		
	}
	
	public void ADD1Year_Click(iGUIButton caller)
	{
		if(	Intro.Start_year < Clock_year )
		Intro.Start_year = Intro.Start_year + 1;
	}
	
	public void Maner1Day_Click(iGUIButton caller)
	{
		// Decrements stop at 0. All these buttons change only Intro in memory until Exit_Click
		// saves the date.
		if(	Intro.Start_day > 0 ) 
		Intro.Start_day = Intro.Start_day - 1;
	}
	
	public void Maner1Month_Click(iGUIButton caller)
	{
		if(	Intro.Start_mon > 0 )
		Intro.Start_mon = Intro.Start_mon - 1;
	}
	
	public void Maner1Year_Click(iGUIButton caller)
	{
		if(	Intro.Start_year > 0 )
		Intro.Start_year = Intro.Start_year - 1;
	}
	
	/// <summary>
	/// Zeroes the first-run flags, settings, start date, quit state, cost inputs and target days,
	/// both in PlayerPrefs and in the matching static fields. ProVersion and the language are left
	/// untouched.
	/// </summary>
	public void Reset_Click(iGUIButton caller)
	{
	
		PlayerPrefs.SetInt("FirstStopSmoking", 0);
		Intro.FirstStopSmoking = 0;
		
		PlayerPrefs.SetInt("FirstSetting", 0);
		Intro.FirstSetting = 0;
		
		PlayerPrefs.SetInt("FirstSetting2", 0);
		Intro.FirstSetting2 = 0;
		
		PlayerPrefs.SetInt("FirstRunMode", 0);
		Intro.FirstRunMode = 0;
		
		PlayerPrefs.SetInt("FirstShotMode", 0);
		Intro.FirstShotMode = 0;
		
		PlayerPrefs.SetInt("FirstHitGame", 0);
		Intro.FirstHitGame = 0;
		
		PlayerPrefs.SetInt("FirstHitGame2", 0);
		Intro.FirstHitGame2 = 0;
		
		PlayerPrefs.SetInt("FirstShotGame", 0);
		Intro.FirstShotGame = 0;
		
		// Only the saved key is cleared; no static field is reset with it.
		PlayerPrefs.SetInt("WomenDamage", 0);
		
		PlayerPrefs.SetInt("GraphicLevel", 0);	Intro.GraphicLevel = 0;
		PlayerPrefs.SetInt("CheckSet01", 0);	Intro.CheckSet01Num = 0;
		PlayerPrefs.SetInt("CheckSet02", 0);	Intro.CheckSet02Num = 0;
		PlayerPrefs.SetInt("CheckSet03", 0);	Intro.CheckSet03Num = 0;
		PlayerPrefs.SetInt("BGStyle", 0);		Intro.BGStyle = 0;
		
		PlayerPrefs.SetInt("Start_year", 0);
		PlayerPrefs.SetInt("Start_mon", 0);
		PlayerPrefs.SetInt("Start_day", 0);
		PlayerPrefs.SetInt("Start_hour", 0);
		PlayerPrefs.SetInt("Start_min", 0);
		PlayerPrefs.SetInt("Start_sec", 0);
		Intro.Start_year = 0;
		Intro.Start_mon = 0;
		Intro.Start_day = 0;
		Intro.Start_hour = 0;
		Intro.Start_min = 0;
		Intro.Start_sec = 0;
		
		PlayerPrefs.SetInt("SmokeStopStart", 0);
		PlayerPrefs.SetInt("SmokeStopDay", 0);
		Intro.SmokeStopStart = 0;
		Intro.SmokeStopDay = 0;
		
		PlayerPrefs.SetInt("DayStickCount", 0);
		PlayerPrefs.SetInt("PackStickCount", 0);
		PlayerPrefs.SetInt("PackPrice", 0);
		// The static counters on iGUICode_Setting are zeroed alongside the three keys above.
		iGUICode_Setting.	InfoText01Num = 0;
		iGUICode_Setting.	InfoText02Num = 0;
		iGUICode_Setting.	InfoText03Num = 0;
		
		PlayerPrefs.SetInt("TargetDay01", 0);	Intro.TargetDay01 = 0;
		PlayerPrefs.SetInt("TargetDay02", 0);	Intro.TargetDay02 = 0;		
		PlayerPrefs.SetInt("TargetDay03", 0);	Intro.TargetDay03 = 0;
		PlayerPrefs.SetInt("TargetDay04", 0);	Intro.TargetDay04 = 0;
		PlayerPrefs.SetInt("TargetDay05", 0);	Intro.TargetDay05 = 0;
		PlayerPrefs.SetInt("TargetDay06", 0);	Intro.TargetDay06 = 0;	
		PlayerPrefs.SetInt("TargetDay07", 0);	Intro.TargetDay07 = 0;
		
		// Disabling the button leaves reset usable once per visit to this scene.
		Reset.enabled = false;
	}
	
	public IEnumerator Exit_Click(iGUIButton caller)
	{
		// Disabled first so repeated taps during the wait cannot queue another scene load.
		Exit.enabled = false;
		
		// Only year, month and day are saved here; hour, minute and second keep whatever value
		// PlayerPrefs already held.
		PlayerPrefs.SetInt("Start_year", Intro.Start_year);
		PlayerPrefs.SetInt("Start_mon", Intro.Start_mon);
		PlayerPrefs.SetInt("Start_day", Intro.Start_day);
		yield return new WaitForSeconds (0.5f);
		
		Application.LoadLevel("Setting");
	}
	
	public void Main() {}
}
