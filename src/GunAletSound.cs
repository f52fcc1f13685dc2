using UnityEngine;

[System.Serializable]
public class GunAletSound : MonoBehaviour {
	
	/// <summary>
	/// Set by iGUICode_Gun every frame while the hit count is in an alert band.
	/// </summary>
	[System.NonSerialized]
	public static bool DangerAletSound=false;
	/// <summary>
	/// Set when a round ends and cleared by GameAgain; no alert sounds while it is set.
	/// </summary>
	[System.NonSerialized]
	public static bool GunSoundEndStop=false;
	
	public AudioClip GunAletSoundS;
	
	public bool AletOn;
	
	// Use this for initialization
	public virtual void Start () {
		DangerAletSound=false;
		GunSoundEndStop=false;
		AletOn=false;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// AletOn latches, so the loop starts once when the band begins and stops once when it ends.
		if(DangerAletSound && !GunSoundEndStop && !AletOn){
		AletOn=true;
		audio.loop=true;
		audio.clip =GunAletSoundS;
		audio.Play();
		}else if((!DangerAletSound || GunSoundEndStop) && AletOn){
		AletOn=false;
		audio.Stop();
		}
	}
	
	public virtual void Main () {}
}
