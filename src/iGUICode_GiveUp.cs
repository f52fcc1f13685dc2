/// <summary>
/// Plays a three-image talk sequence and then offers a button to the Setting scene. Start picks the
/// Korean or English images and exit panel from Intro.LanguageKor and waits one second. It then
/// shows each image for four seconds with a short pop animation and a raised Intro.ButtonSoundOn
/// flag, with one-second gaps between them, and reveals the set button after the third. Update
/// opens the exit panel and freezes time while Home or Escape is held, and the two exit-panel
/// handlers restart time and either quit or close the panel.
/// </summary>
[System.Serializable]
public class iGUICode_GiveUp : UnityEngine.MonoBehaviour {
	/// <summary>
	/// Assigned in Awake and returned by getInstance.
	/// </summary>
	[System.NonSerialized]
	private static iGUICode_GiveUp instance;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIRoot root1;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage Talk;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage SetButton;
	/// <summary>
	/// Three Korean and three English talk images, shown by Start in the order 01, 02, 03.
	/// </summary>
	public UnityEngine.Texture2D TalkImg01;
	public UnityEngine.Texture2D TalkImg02;
	public UnityEngine.Texture2D TalkImg03;
	public UnityEngine.Texture2D TalkImg01Eng;
	public UnityEngine.Texture2D TalkImg02Eng;
	public UnityEngine.Texture2D TalkImg03Eng;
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
	public virtual void Awake() {
		instance = this;
	}

	public static iGUICode_GiveUp getInstance() {
		return instance;
	}

	/// <summary>
	/// Every wait counts scaled time, so opening the exit panel, which sets timeScale to 0, halts
	/// the sequence until time is restarted.
	/// </summary>
	public virtual System.Collections.IEnumerator Start() {
		this.ExitCollect.enabled = false; 
		if (Intro.LanguageKor) {
			this.ExitPan.image = this.ExitPanImg; 
			// One-second pause before the first image.
			yield return new UnityEngine.WaitForSeconds(1f);
			this.Talk.image = this.TalkImg01; 
			Intro.ButtonSoundOn = true; 
			this.Talk.enabled = true; 
			// Pop effect: shrink to 0.8 over 0.1 s, wait 0.1 s, then scale back to 1 over 0.1 s.
			this.Talk.scaleTo(new UnityEngine.Vector2(0.8f, 0.8f), 0.0f, 0.1f, iTweeniGUI.EaseType.linear); 
			yield return new UnityEngine.WaitForSeconds(0.1F); 
			this.Talk.scaleTo(new UnityEngine.Vector2(1f, 1f), 0.0f, 0.1f, iTweeniGUI.EaseType.linear); 
			// Each image stays up for four seconds before it is hidden.
			yield return new UnityEngine.WaitForSeconds(4f); 
			this.Talk.enabled = false; 
			yield return new UnityEngine.WaitForSeconds(1f); 
			this.Talk.image = this.TalkImg02; 
			Intro.ButtonSoundOn = true; 
			this.Talk.enabled = true; 
			this.Talk.scaleTo(new UnityEngine.Vector2(0.8f, 0.8f), 0.0f, 0.1f, iTweeniGUI.EaseType.linear); 
			yield return new UnityEngine.WaitForSeconds(0.1F); 
			this.Talk.scaleTo(new UnityEngine.Vector2(1f, 1f), 0.0f, 0.1f, iTweeniGUI.EaseType.linear); 
			yield return new UnityEngine.WaitForSeconds(4f); 
			this.Talk.enabled = false; 
			yield return new UnityEngine.WaitForSeconds(1f); 
			this.Talk.image = this.TalkImg03; 
			Intro.ButtonSoundOn = true; 
			this.Talk.enabled = true; 
			this.Talk.scaleTo(new UnityEngine.Vector2(0.8f, 0.8f), 0.0f, 0.1f, iTweeniGUI.EaseType.linear); 
			yield return new UnityEngine.WaitForSeconds(0.1F); 
			this.Talk.scaleTo(new UnityEngine.Vector2(1f, 1f), 0.0f, 0.1f, iTweeniGUI.EaseType.linear); 
			yield return new UnityEngine.WaitForSeconds(4f); 
			this.Talk.enabled = false; 
			// The set button gets its texture and appears only here, 1 + 3 * 4.1 + 2 = 15.3 s
			// after Start if time is never paused.
			this.SetButton.image = this.SetButtonKor; 
			this.SetButton.enabled = true;
		}
		else {
			// Follows the same timeline as the Korean branch, using the English textures.
			this.ExitPan.image = this.ExitPanImgEng; 
			yield return new UnityEngine.WaitForSeconds(1f);
			this.Talk.image = this.TalkImg01Eng; 
			Intro.ButtonSoundOn = true; 
			this.Talk.enabled = true; 
			this.Talk.scaleTo(new UnityEngine.Vector2(0.8f, 0.8f), 0.0f, 0.1f, iTweeniGUI.EaseType.linear); 
			yield return new UnityEngine.WaitForSeconds(0.1F); 
			this.Talk.scaleTo(new UnityEngine.Vector2(1f, 1f), 0.0f, 0.1f, iTweeniGUI.EaseType.linear); 
			yield return new UnityEngine.WaitForSeconds(4f); 
			this.Talk.enabled = false; 
			yield return new UnityEngine.WaitForSeconds(1f); 
			this.Talk.image = this.TalkImg02Eng; 
			Intro.ButtonSoundOn = true; 
			this.Talk.enabled = true; 
			this.Talk.scaleTo(new UnityEngine.Vector2(0.8f, 0.8f), 0.0f, 0.1f, iTweeniGUI.EaseType.linear); 
			yield return new UnityEngine.WaitForSeconds(0.1F); 
			this.Talk.scaleTo(new UnityEngine.Vector2(1f, 1f), 0.0f, 0.1f, iTweeniGUI.EaseType.linear); 
			yield return new UnityEngine.WaitForSeconds(4f); 
			this.Talk.enabled = false; 
			yield return new UnityEngine.WaitForSeconds(1f); 
			this.Talk.image = this.TalkImg03Eng; 
			Intro.ButtonSoundOn = true; 
			this.Talk.enabled = true; 
			this.Talk.scaleTo(new UnityEngine.Vector2(0.8f, 0.8f), 0.0f, 0.1f, iTweeniGUI.EaseType.linear); 
			yield return new UnityEngine.WaitForSeconds(0.1F); 
			this.Talk.scaleTo(new UnityEngine.Vector2(1f, 1f), 0.0f, 0.1f, iTweeniGUI.EaseType.linear); 
			yield return new UnityEngine.WaitForSeconds(4f); 
			this.Talk.enabled = false; 
			this.SetButton.image = this.SetButtonEng; 
			this.SetButton.enabled = true;
		}
	}

	public virtual void Update() {
		// Stays true every frame while the key is held; it only opens the panel and freezes time.
		if ((UnityEngine.Input.GetKey(UnityEngine.KeyCode.Home)) || (UnityEngine.Input.GetKey(UnityEngine.KeyCode.Escape))) {
			this.ExitCollect.enabled = true; 
			UnityEngine.Time.timeScale = 0.00f;
		}
	}

	public virtual System.Collections.IEnumerator SetButton_Click(iGUI.iGUIImage caller) {
		Intro.ButtonSoundOn3 = true; 
		// This half-second delay before loading Setting counts scaled time.
		yield return new UnityEngine.WaitForSeconds(0.5f); 
		UnityEngine.Application.LoadLevel("Setting");
	}

	public virtual System.Collections.IEnumerator ReColButton_Click(iGUI.iGUIImage caller) {
		Intro.ButtonSoundOn = true; 
		// Time is restarted first, since WaitForSeconds counts scaled time and would never finish
		// at timeScale 0; a press animation follows, and then the app quits.
		UnityEngine.Time.timeScale = 1.00f; 
		this.ReColButton.scaleTo(new UnityEngine.Vector2(0.8f, 0.8f), 0.0f, 0.1f, iTweeniGUI.EaseType.linear);
		yield return new UnityEngine.WaitForSeconds(0.1F);
		this.ReColButton.scaleTo(new UnityEngine.Vector2(1f, 1f), 0.0f, 0.1f, iTweeniGUI.EaseType.linear);
		yield return new UnityEngine.WaitForSeconds(0.5F); 
		UnityEngine.Application.Quit();
	}

	public virtual System.Collections.IEnumerator ExitColButton_Click(iGUI.iGUIImage caller) {
		Intro.ButtonSoundOn = true; 
		// Uses the same press animation, then closes the exit panel and leaves the scene running.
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
