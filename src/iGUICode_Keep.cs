/*
 * Plays a timed sequence of five speech-bubble images, Korean or English by Intro.LanguageKor,
 * then shows the button that opens the Setting scene. Each bubble appears after a one-second gap,
 * pops from 0.8 back to full scale, raises Intro.ButtonSoundOn and stays for a fixed time before
 * hiding. Home or Escape opens an exit panel and freezes scaled time. The panel's two buttons
 * resume time and either quit the application or close the panel.
 */
using UnityEngine;
using System.Collections;
using System;
using iGUI;

[System.Serializable]
public class iGUICode_Keep : MonoBehaviour
{

#region , Singleton
	[System.NonSerialized] static iGUICode_Keep instance =null; 
	/// <summary>
	/// Each Awake overwrites the static slot; getInstance returns null until an instance has
	/// awoken.
	/// </summary>
	public void Awake() { instance =this; }
	public static iGUICode_Keep getInstance() {return instance; }
#endregion

// Local Hide in Inspector
[HideInInspector] 	public iGUIImage Talk;
[HideInInspector] 	public iGUIImage SetButton;
[HideInInspector] 	public iGUIRoot root1; 
	public Texture2D TalkImg01;
	public Texture2D TalkImg02;
	public Texture2D TalkImg03;
	public Texture2D TalkImg04;
	public Texture2D TalkImg05;
	public Texture2D TalkImg01Eng;
	public Texture2D TalkImg02Eng;
	public Texture2D TalkImg03Eng;
	public Texture2D TalkImg04Eng;
	public Texture2D TalkImg05Eng;

[HideInInspector] 	public iGUIContainer ExitCollect;

[HideInInspector] 	public iGUIImage ExitColButton;
[HideInInspector] 	public iGUIImage ReColButton;
[HideInInspector] 	public iGUIImage ExitPan;

	public Texture2D ExitPanImg;
	public Texture2D ExitPanImgEng;
	public Texture2D SetButtonEng;
	public Texture2D SetButtonKor;


/// <summary>
/// Both branches run the same timeline and differ only in textures. A 1 s gap is followed by bubble
/// 1 for 7.1 s, then gap and bubble pairs of 1 + 7.1, 1 + 6.1, 1 + 7.1 and 1 + 4.1 s, about 36.5 s
/// in all before the Set button shows.
/// </summary>
public IEnumerator Start (){
ExitCollect.enabled = false;  

if (Intro.LanguageKor){
ExitPan.image = ExitPanImg;
			// The bubble and the Set button start hidden, so the button cannot be clicked before
			// the sequence ends.
			Talk.enabled =false;
			SetButton.enabled =false;
			 SetButton.image = SetButtonKor;
		// These are scaled-time waits: while the exit panel holds timeScale at 0, the sequence
		// stalls and later resumes where it stopped.
		yield return new WaitForSeconds(1);
		Talk.image = TalkImg01;
		Talk.enabled =true;
		// Pop effect: scale to 0.8 over 0.1 s, then back to 1 after the matching wait.
		Talk.scaleTo(new Vector2(0.8f,0.8f),0,0.1f,iTweeniGUI.EaseType.linear);
		yield return new WaitForSeconds(0.1f);
		Talk.scaleTo(new Vector2(1,1),0,0.1f,iTweeniGUI.EaseType.linear);
			// For the first bubble the sound flag is raised after the pop; for the other four it
			// is raised before the bubble is shown.
			Intro.ButtonSoundOn = true;
			yield return new WaitForSeconds(7);
			Talk.enabled =false;
	yield return new WaitForSeconds(1);
	Talk.image = TalkImg02;
Intro.ButtonSoundOn = true;
		Talk.enabled =true;
				Talk.scaleTo(new Vector2(0.8f,0.8f),0,0.1f,iTweeniGUI.EaseType.linear);
		yield return new WaitForSeconds(0.1f);
		Talk.scaleTo(new Vector2(1,1),0,0.1f,iTweeniGUI.EaseType.linear);
			yield return new WaitForSeconds(7);
			Talk.enabled =false;
	yield return new WaitForSeconds(1);
	Talk.image = TalkImg03;
Intro.ButtonSoundOn = true;
		Talk.enabled =true;
				Talk.scaleTo(new Vector2(0.8f,0.8f),0,0.1f,iTweeniGUI.EaseType.linear);
		yield return new WaitForSeconds(0.1f);
		Talk.scaleTo(new Vector2(1,1),0,0.1f,iTweeniGUI.EaseType.linear);
			yield return new WaitForSeconds(6);
			Talk.enabled =false;
	yield return new WaitForSeconds(1);
	Talk.image = TalkImg04;
	Intro.ButtonSoundOn = true;
Talk.enabled =true;
				Talk.scaleTo(new Vector2(0.8f,0.8f),0,0.1f,iTweeniGUI.EaseType.linear);
		yield return new WaitForSeconds(0.1f);
		Talk.scaleTo(new Vector2(1,1),0,0.1f,iTweeniGUI.EaseType.linear);
			yield return new WaitForSeconds(7);
			Talk.enabled =false;
	yield return new WaitForSeconds(1);
	Talk.image = TalkImg05;
Intro.ButtonSoundOn = true;
		Talk.enabled =true;
				Talk.scaleTo(new Vector2(0.8f,0.8f),0,0.1f,iTweeniGUI.EaseType.linear);
		yield return new WaitForSeconds(0.1f);
		Talk.scaleTo(new Vector2(1,1),0,0.1f,iTweeniGUI.EaseType.linear);
			yield return new WaitForSeconds(4);
			Talk.enabled =false;
			// The Set button becomes visible only here, after the fifth bubble hides.
			SetButton.enabled =true;

} 
else {
// English branch with the same steps and timings, using the Eng textures.
ExitPan.image = ExitPanImgEng;
			Talk.enabled =false;
			SetButton.enabled =false;
			SetButton.image = SetButtonEng;
		yield return new WaitForSeconds(1);
		Talk.image = TalkImg01Eng;
		Talk.enabled =true;
		Talk.scaleTo(new Vector2(0.8f,0.8f),0,0.1f,iTweeniGUI.EaseType.linear);
		yield return new WaitForSeconds(0.1f);
		Talk.scaleTo(new Vector2(1,1),0,0.1f,iTweeniGUI.EaseType.linear);
			Intro.ButtonSoundOn = true;
			yield return new WaitForSeconds(7);
			Talk.enabled =false;
	yield return new WaitForSeconds(1);
	Talk.image = TalkImg02Eng;
Intro.ButtonSoundOn = true;
		Talk.enabled =true;
				Talk.scaleTo(new Vector2(0.8f,0.8f),0,0.1f,iTweeniGUI.EaseType.linear);
		yield return new WaitForSeconds(0.1f);
		Talk.scaleTo(new Vector2(1,1),0,0.1f,iTweeniGUI.EaseType.linear);
			yield return new WaitForSeconds(7);
			Talk.enabled =false;
	yield return new WaitForSeconds(1);
	Talk.image = TalkImg03Eng;
Intro.ButtonSoundOn = true;
		Talk.enabled =true;
				Talk.scaleTo(new Vector2(0.8f,0.8f),0,0.1f,iTweeniGUI.EaseType.linear);
		yield return new WaitForSeconds(0.1f);
		Talk.scaleTo(new Vector2(1,1),0,0.1f,iTweeniGUI.EaseType.linear);
			yield return new WaitForSeconds(6);
			Talk.enabled =false;
	yield return new WaitForSeconds(1);
	Talk.image = TalkImg04Eng;
	Intro.ButtonSoundOn = true;
Talk.enabled =true;
				Talk.scaleTo(new Vector2(0.8f,0.8f),0,0.1f,iTweeniGUI.EaseType.linear);
		yield return new WaitForSeconds(0.1f);
		Talk.scaleTo(new Vector2(1,1),0,0.1f,iTweeniGUI.EaseType.linear);
			yield return new WaitForSeconds(7);
			Talk.enabled =false;
	yield return new WaitForSeconds(1);
	Talk.image = TalkImg05Eng;
Intro.ButtonSoundOn = true;
		Talk.enabled =true;
				Talk.scaleTo(new Vector2(0.8f,0.8f),0,0.1f,iTweeniGUI.EaseType.linear);
		yield return new WaitForSeconds(0.1f);
		Talk.scaleTo(new Vector2(1,1),0,0.1f,iTweeniGUI.EaseType.linear);
			yield return new WaitForSeconds(4);
			Talk.enabled =false;
			SetButton.enabled =true;

}
	}

public void Update (){
		// A held key re-triggers every frame, keeping the panel open and time frozen until
		// release.
		if(Input.GetKey(KeyCode.Home) || Input.GetKey(KeyCode.Escape))
		{
			ExitCollect.enabled = true;
			Time.timeScale = 0;
		}
}

        /// <summary>
        /// Raises the button sound flag, then loads the Setting scene after half a second of scaled
        /// time.
        /// </summary>
        public IEnumerator SetButton_Click (iGUIImage caller){
        Intro.ButtonSoundOn3 = true;
			yield return new WaitForSeconds(0.5f);
          Application.LoadLevel("Setting");
        
        }


		public IEnumerator ReColButton_Click (iGUIImage caller){
Intro.ButtonSoundOn = true;
// Time is resumed before the scaled waits, which would otherwise never complete.
Time.timeScale = 1.0f;
					ReColButton.scaleTo(new Vector2(0.8f,0.8f),0,0.1f,iTweeniGUI.EaseType.linear);
				yield return new WaitForSeconds(0.1f);
				ReColButton.scaleTo(new Vector2(1,1),0,0.1f,iTweeniGUI.EaseType.linear);
					
					yield return new WaitForSeconds(0.5f);
					Application.Quit();
		}

		/// <summary>
		/// Resumes time, pulses the button and closes the exit panel after 0.6 s in total.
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
