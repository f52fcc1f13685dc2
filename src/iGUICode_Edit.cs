/*
 * Lets the user move a stored start year, month, day and hour back in time, but never past the
 * stored moment. Start loads the stored values into Start_*, which act as upper bounds, and copies
 * them into NStart_*, the edited copy. Update shows NStart_* every frame. Each click handler
 * shrinks its button for 0.1 s, restores it, and then applies a bounded step. OKExit_Click writes
 * NStart_* to PlayerPrefs and Intro and then loads the Setting scene, while Exit_Click loads that
 * scene without saving.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class iGUICode_Edit : MonoBehaviour {
	
	static iGUICode_Edit instance;

	[HideInInspector]public iGUI.iGUIImage image1;
	[HideInInspector]public iGUI.iGUIImage OKExit;
	[HideInInspector]public iGUI.iGUIImage Exit;

	[HideInInspector]public iGUI.iGUILabel YearNum;
	[HideInInspector]public iGUI.iGUILabel MonNum;
	[HideInInspector]public iGUI.iGUILabel DayNum;
	[HideInInspector]public iGUI.iGUILabel HourNum;

	[HideInInspector]public iGUI.iGUIImage YearUp;
	[HideInInspector]public iGUI.iGUIImage YearDown;
	[HideInInspector]public iGUI.iGUIImage MonUp;
	[HideInInspector]public iGUI.iGUIImage MonDown;
	[HideInInspector]public iGUI.iGUIImage DayUp;
	[HideInInspector]public iGUI.iGUIImage DayDown;
	[HideInInspector]public iGUI.iGUIImage HourUp;
	[HideInInspector]public iGUI.iGUIImage HourDown;

	[HideInInspector]public iGUI.iGUIRoot root1;

	/// <summary>
	/// Edited values shown on the labels; they only reach storage through OKExit_Click.
	/// </summary>
	public int NStart_year;
	public int NStart_mon;
	public int NStart_day;
	public int NStart_hour;

	/// <summary>
	/// Stored values read in Start; the Up handlers never push NStart_* beyond them.
	/// </summary>
	public int Start_year;
	public int Start_mon;
	public int Start_day;
	public int Start_hour;

	public void Awake () { instance = this; }
	public static iGUICode_Edit getInstance () { return instance; }
	
	public void Start(){

		// GetInt yields 0 for a missing key, so with nothing stored every field is 0. YearUp then
		// cannot go past 0, and YearDown fails its floor test (0 > 1970 is false), so the year
		// never moves.
		Start_year = PlayerPrefs.GetInt("Start_year");
		Start_mon = PlayerPrefs.GetInt("Start_mon");
		Start_day = PlayerPrefs.GetInt("Start_day");
		Start_hour = PlayerPrefs.GetInt("Start_hour");

		NStart_year = Start_year;
		NStart_mon = Start_mon;
		NStart_day = Start_day;
		NStart_hour = Start_hour;
		
	}

	public void Update(){
	
		// Rewritten every frame, so the labels follow each click without any extra call.
		YearNum.label.text = "" + NStart_year;
		MonNum.label.text = "" + NStart_mon;
		DayNum.label.text = "" + NStart_day;
		HourNum.label.text = "" + NStart_hour;

	}

	public System.Collections.IEnumerator YearUp_Click (iGUI.iGUIImage caller){

		YearUp.scaleTo(new Vector2(0.8f,0.8f),0f, 0.1f,iTweeniGUI.EaseType.linear);
		yield return new WaitForSeconds(0.1f);
		YearUp.scaleTo(new Vector2(1f,1f),0f, 0.1f,iTweeniGUI.EaseType.linear);

		// Example: the stored month, day and hour are 3, 10 and 8, and the edited year is one
		// below the stored year with month 11, day 25. One click lifts the year to the stored year
		// and snaps month, day and hour to 3, 10 and 8, so the edited moment is not later than the
		// stored one.
		if(NStart_year < Start_year){
			NStart_year++;

			if(NStart_year >= Start_year){
				NStart_mon = Start_mon;
				NStart_day = Start_day;
				NStart_hour = Start_hour;
			}
		}

	}

	public System.Collections.IEnumerator YearDown_Click (iGUI.iGUIImage caller){
		
		YearDown.scaleTo(new Vector2(0.8f,0.8f),0f, 0.1f,iTweeniGUI.EaseType.linear);
		yield return new WaitForSeconds(0.1f);
		YearDown.scaleTo(new Vector2(1f,1f),0f, 0.1f,iTweeniGUI.EaseType.linear);

		// Only the year changes here, so a day the new year lacks, such as day 29 of month 2, is
		// left for the save step to handle.
		if(NStart_year > 1970){
			NStart_year--;
			
		}		
		
	}

	public System.Collections.IEnumerator MonUp_Click (iGUI.iGUIImage caller){
		
		MonUp.scaleTo(new Vector2(0.8f,0.8f),0f, 0.1f,iTweeniGUI.EaseType.linear);
		yield return new WaitForSeconds(0.1f);
		MonUp.scaleTo(new Vector2(1f,1f),0f, 0.1f,iTweeniGUI.EaseType.linear);

		// In the stored year the month stops at the stored month, and on reaching it the day and
		// hour snap to the stored ones. In any earlier year the month runs up to 12.
		if(NStart_year == Start_year){
			if(NStart_mon < Start_mon){
				NStart_mon++;

				if(NStart_mon == Start_mon){
					NStart_day = Start_day;
					NStart_hour = Start_hour;
				}


			}
		}else{if(NStart_mon < 12){
				NStart_mon++;

			}
		}
		
	}
	
	public System.Collections.IEnumerator MonDown_Click (iGUI.iGUIImage caller){
		
		MonDown.scaleTo(new Vector2(0.8f,0.8f),0f, 0.1f,iTweeniGUI.EaseType.linear);
		yield return new WaitForSeconds(0.1f);
		MonDown.scaleTo(new Vector2(1f,1f),0f, 0.1f,iTweeniGUI.EaseType.linear);

		// Lowering needs no upper check, because a smaller month cannot pass the stored one.
		if(NStart_mon > 1){
			NStart_mon--;
			
		}		
		
	}

	public System.Collections.IEnumerator DayUp_Click (iGUI.iGUIImage caller){
		
		DayUp.scaleTo(new Vector2(0.8f,0.8f),0f, 0.1f,iTweeniGUI.EaseType.linear);
		yield return new WaitForSeconds(0.1f);
		DayUp.scaleTo(new Vector2(1f,1f),0f, 0.1f,iTweeniGUI.EaseType.linear);
		
		// Day is capped by the saved day only when both year and month match the saved ones;
		// otherwise by the length of the month being edited.
		if(NStart_year == Start_year){
			if(NStart_mon == Start_mon){
				if(NStart_day < Start_day){
					NStart_day++;

					if(NStart_day == Start_day){
						NStart_hour = Start_hour;

					}
				}
			}else{if(NStart_day < System.DateTime.DaysInMonth(NStart_year, NStart_mon)){
					NStart_day++;

				}
			}
		}else{if(NStart_day < System.DateTime.DaysInMonth(NStart_year, NStart_mon)){
				NStart_day++;

			}
		}
		
	}
	
	public System.Collections.IEnumerator DayDown_Click (iGUI.iGUIImage caller){
		
		DayDown.scaleTo(new Vector2(0.8f,0.8f),0f, 0.1f,iTweeniGUI.EaseType.linear);
		yield return new WaitForSeconds(0.1f);
		DayDown.scaleTo(new Vector2(1f,1f),0f, 0.1f,iTweeniGUI.EaseType.linear);
		
		// A lower day can never pass the stored moment, so only the floor of 1 is checked.
		if(NStart_day > 1){
			NStart_day--;
			
		}		
		
	}

	public System.Collections.IEnumerator HourUp_Click (iGUI.iGUIImage caller){
		
		HourUp.scaleTo(new Vector2(0.8f,0.8f),0f, 0.1f,iTweeniGUI.EaseType.linear);
		yield return new WaitForSeconds(0.1f);
		HourUp.scaleTo(new Vector2(1f,1f),0f, 0.1f,iTweeniGUI.EaseType.linear);

		// Hour is capped by the saved hour only on the exact saved day; elsewhere the range runs
		// up to 23.
		if(NStart_year == Start_year){
			if(NStart_mon == Start_mon){
				if(NStart_day == Start_day){
					if(NStart_hour < Start_hour){
						NStart_hour++;
						
					}
				}else{if(NStart_hour < 23){
						NStart_hour++;
						
					}
				}
			}else{if(NStart_hour < 23){
					NStart_hour++;
					
				}
			}
		}else{if(NStart_hour < 23){
				NStart_hour++;
				
			}
		}
		
	}
	
	public System.Collections.IEnumerator HourDown_Click (iGUI.iGUIImage caller){
		
		HourDown.scaleTo(new Vector2(0.8f,0.8f),0f, 0.1f,iTweeniGUI.EaseType.linear);
		yield return new WaitForSeconds(0.1f);
		HourDown.scaleTo(new Vector2(1f,1f),0f, 0.1f,iTweeniGUI.EaseType.linear);
		
		// Hour cannot go below 0.
		if(NStart_hour > 0){
			NStart_hour--;
			
		}		
		
	}

	public System.Collections.IEnumerator OKExit_Click (iGUI.iGUIImage caller){
		
		OKExit.scaleTo(new Vector2(0.8f,0.8f),0f, 0.1f,iTweeniGUI.EaseType.linear);
		yield return new WaitForSeconds(0.1f);
		OKExit.scaleTo(new Vector2(1f,1f),0f, 0.1f,iTweeniGUI.EaseType.linear);

		// A month or year change can leave a day that the month lacks, such as 31 September; its
		// last day is saved instead.
		NStart_day = System.Math.Min(NStart_day, System.DateTime.DaysInMonth(NStart_year, NStart_mon));
		// PlayerPrefs keeps the values for later launches, and the Intro static fields give the
		// current session the same values without a reload.
		PlayerPrefs.SetInt("Start_year",NStart_year);
		PlayerPrefs.SetInt("Start_mon",NStart_mon);
		PlayerPrefs.SetInt("Start_day",NStart_day);
		PlayerPrefs.SetInt("Start_hour",NStart_hour);

		Intro.Start_year = NStart_year;
		Intro.Start_mon = NStart_mon;
		Intro.Start_day = NStart_day;
		Intro.Start_hour = NStart_hour;

		// The scene switches 0.5 s after the release animation, once storage and Intro are both
		// updated.
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("Setting");

	}

	/// <summary>
	/// NStart_* is not saved here, so the next Start reloads the stored values.
	/// </summary>
	public System.Collections.IEnumerator Exit_Click (iGUI.iGUIImage caller){
		
		Exit.scaleTo(new Vector2(0.8f,0.8f),0f, 0.1f,iTweeniGUI.EaseType.linear);
		yield return new WaitForSeconds(0.1f);
		Exit.scaleTo(new Vector2(1f,1f),0f, 0.1f,iTweeniGUI.EaseType.linear);
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("Setting");
		
	}
	
	
	/// <summary>
	/// Empty; it does nothing.
	/// </summary>
	public void Main () {}
	
}
