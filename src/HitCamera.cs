using UnityEngine;

[System.Serializable]
public class HitCamera : MonoBehaviour {
	
	[System.NonSerialized]
	public static bool HitBGSound01=false;
	[System.NonSerialized]
	public static bool HitBGSound02=false;
	[System.NonSerialized]
	public static bool HitCameraLeft=false;
	[System.NonSerialized]
	public static bool HitCameraRight=false;
	
	/// <summary>
	/// Music 1 is for free play, music 2 for game mode.
	/// </summary>
	public AudioClip HitBGSound01S;
	public AudioClip HitBGSound02S;
	
	// Use this for initialization
	public virtual void Start () {
	// Reset the static requests so a leftover request from an earlier scene does not replay.
	HitBGSound01=false;
	HitBGSound02=false;
	HitCameraLeft=false;
	HitCameraRight=false;
	
	animation.Stop();
	
	// The scene opens in free play.
	audio.loop=true;
	audio.clip =HitBGSound01S;
	audio.Play();
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// Each request is consumed here, so the music switches and a shake starts once per
		// request. "Left" has priority over "right".
		if(HitBGSound01){
		HitBGSound01=false;
		audio.clip =HitBGSound01S;
		audio.Play();
		}else if(HitBGSound02){
		HitBGSound02=false;
		audio.clip =HitBGSound02S;
		audio.Play();
		}
		
		if(HitCameraLeft){
		HitCameraLeft=false;
		animation.Play("HitCamera_Left");
		}else if(HitCameraRight){
		HitCameraRight=false;
		animation.Play("HitCamera_Right");
		}
		
		if(Intro.CheckSet03Num==0){
		AudioListener.volume = 1;
		}else{
		AudioListener.volume = 0;
		}
	}
	
	/// <summary>
	/// Both shake clips play once and stop at their end.
	/// </summary>
	public virtual void Main () {
		animation.wrapMode = WrapMode.Once;
		
		animation["HitCamera_Left"].wrapMode=WrapMode.Once;
		animation["HitCamera_Right"].wrapMode=WrapMode.Once;	
	}
}
