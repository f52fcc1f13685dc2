using UnityEngine;

/// <summary>
/// The first scene. It stays across scenes, loads every saved key into the static state that the
/// other scripts share, then opens Title on a first run and Setting after. It also plays the
/// button sounds that the screens request.
/// </summary>
[System.Serializable]
public class Intro : MonoBehaviour {
	
	[System.NonSerialized]
	public static bool LanguageKor=false;
	[System.NonSerialized]
	public static int ProVersion=0;
	
	[System.NonSerialized]
	public static int FirstStopSmoking=0;
	[System.NonSerialized]
	public static int FirstSetting=0;
	[System.NonSerialized]
	public static int FirstSetting2=0;
	[System.NonSerialized]
	public static int FirstRunMode=0;
	[System.NonSerialized]
	public static int FirstShotMode=0;
	[System.NonSerialized]
	public static int FirstHitGame=0;
	[System.NonSerialized]
	public static int FirstHitGame2=0;
	[System.NonSerialized]
	public static int FirstShotGame=0;
	
	[System.NonSerialized]
	public static int SmokeStopStart=0;
	[System.NonSerialized]
	public static int SmokeStopDay=0;
	[System.NonSerialized]
	public static int Start_year=0;
	[System.NonSerialized]
	public static int Start_mon=0;
	[System.NonSerialized]
	public static int Start_day=0;
	[System.NonSerialized]
	public static int Start_hour=0;
	[System.NonSerialized]
	public static int Start_min=0;
	[System.NonSerialized]
	public static int Start_sec=0;
	
	[System.NonSerialized]
	public static int CheckSet01Num=0;
	[System.NonSerialized]
	public static int CheckSet02Num=0;
	[System.NonSerialized]
	public static int CheckSet03Num=0;
	[System.NonSerialized]
	public static int BGStyle=0;
	[System.NonSerialized]
	public static int GraphicLevel=0;
	
	[System.NonSerialized]
	public static int TargetDay01=0;
	[System.NonSerialized]
	public static int TargetDay02=0;
	[System.NonSerialized]
	public static int TargetDay03=0;
	[System.NonSerialized]
	public static int TargetDay04=0;
	[System.NonSerialized]
	public static int TargetDay05=0;
	[System.NonSerialized]
	public static int TargetDay06=0;
	[System.NonSerialized]
	public static int TargetDay07=0;
	
	[System.NonSerialized]
	public static bool ButtonSoundOn=false;
	[System.NonSerialized]
	public static bool ButtonSoundOn2=false;
	[System.NonSerialized]
	public static bool ButtonSoundOn3=false;
	
	public AudioClip ButtonSoundS;
	public AudioClip ButtonSound2S;
	public AudioClip ButtonSound3S;
	
	// Use this for initialization
	public virtual void Start () {
		DontDestroyOnLoad(gameObject);
		
		if(Application.systemLanguage==SystemLanguage.Korean){
		LanguageKor=true;
		}else{
		LanguageKor=false;
		}
		
		// A key never saved reads as 0, which is the first-run value of every flag.
		ProVersion=PlayerPrefs.GetInt("ProVersion");
		FirstStopSmoking=PlayerPrefs.GetInt("FirstStopSmoking");
		FirstSetting=PlayerPrefs.GetInt("FirstSetting");
		FirstSetting2=PlayerPrefs.GetInt("FirstSetting2");
		FirstRunMode=PlayerPrefs.GetInt("FirstRunMode");
		FirstShotMode=PlayerPrefs.GetInt("FirstShotMode");
		FirstHitGame=PlayerPrefs.GetInt("FirstHitGame");
		FirstHitGame2=PlayerPrefs.GetInt("FirstHitGame2");
		FirstShotGame=PlayerPrefs.GetInt("FirstShotGame");
		
		SmokeStopStart=PlayerPrefs.GetInt("SmokeStopStart");
		SmokeStopDay=PlayerPrefs.GetInt("SmokeStopDay");
		Start_year=PlayerPrefs.GetInt("Start_year");
		Start_mon=PlayerPrefs.GetInt("Start_mon");
		Start_day=PlayerPrefs.GetInt("Start_day");
		Start_hour=PlayerPrefs.GetInt("Start_hour");
		Start_min=PlayerPrefs.GetInt("Start_min");
		Start_sec=PlayerPrefs.GetInt("Start_sec");
		
		CheckSet01Num=PlayerPrefs.GetInt("CheckSet01");
		CheckSet02Num=PlayerPrefs.GetInt("CheckSet02");
		CheckSet03Num=PlayerPrefs.GetInt("CheckSet03");
		BGStyle=PlayerPrefs.GetInt("BGStyle");
		GraphicLevel=PlayerPrefs.GetInt("GraphicLevel");
		
		TargetDay01=PlayerPrefs.GetInt("TargetDay01");
		TargetDay02=PlayerPrefs.GetInt("TargetDay02");
		TargetDay03=PlayerPrefs.GetInt("TargetDay03");
		TargetDay04=PlayerPrefs.GetInt("TargetDay04");
		TargetDay05=PlayerPrefs.GetInt("TargetDay05");
		TargetDay06=PlayerPrefs.GetInt("TargetDay06");
		TargetDay07=PlayerPrefs.GetInt("TargetDay07");
		
		// Title marks the first launch, so every later start skips it.
		if(FirstStopSmoking==0){
		Application.LoadLevel("Title");
		}else{
		Application.LoadLevel("Setting");
		}
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// Each request is consumed here, so one tap gives one sound.
		if(ButtonSoundOn){
		ButtonSoundOn=false;
		audio.clip =ButtonSoundS;
		audio.Play();
		}
		if(ButtonSoundOn2){
		ButtonSoundOn2=false;
		audio.clip =ButtonSound2S;
		audio.Play();
		}
		if(ButtonSoundOn3){
		ButtonSoundOn3=false;
		audio.clip =ButtonSound3S;
		audio.Play();
		}
	}
	
	public virtual void Main () {}
}
