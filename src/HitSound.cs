using UnityEngine;

[System.Serializable]
public class HitSound : MonoBehaviour {
	
	[System.NonSerialized]
	public static bool HitSmoker01=false;
	[System.NonSerialized]
	public static bool SmokeHitSound=false;
	[System.NonSerialized]
	public static bool SmokeDeadSound=false;
	
	public AudioClip HitSmoker01S;
	public AudioClip SmokeHitSoundS;
	public AudioClip SmokeDeadSoundS;
	
	// Use this for initialization
	public virtual void Start () {
		HitSmoker01=false;
		SmokeHitSound=false;
		SmokeDeadSound=false;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// Each request is consumed here, so one hit gives one sound.
		if(HitSmoker01){
		HitSmoker01=false;
		audio.clip =HitSmoker01S;
		audio.Play();
		}
		if(SmokeHitSound){
		SmokeHitSound=false;
		audio.clip =SmokeHitSoundS;
		audio.Play();
		}
		if(SmokeDeadSound){
		SmokeDeadSound=false;
		audio.clip =SmokeDeadSoundS;
		audio.Play();
		}
	}
	
	public virtual void Main () {}
}
