using UnityEngine;

[System.Serializable]
public class FailBGSound : MonoBehaviour {
	
	[System.NonSerialized]
	public static bool FailAgainSound=false;
	[System.NonSerialized]
	public static bool FailGiveSound=false;
	
	public AudioClip FailBGSoundS;
	public AudioClip FailAgainSoundS;
	public AudioClip FailGiveSoundS;
	
	// Use this for initialization
	public virtual void Start () {
		FailAgainSound=false;
		FailGiveSound=false;
		
		// The Fail music loops until a panel switches it.
		audio.loop=true;
		audio.clip =FailBGSoundS;
		audio.Play();
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// Each request is consumed here and switches the music once. "Again" has priority over
		// "give up".
		if(FailAgainSound){
		FailAgainSound=false;
		audio.clip =FailAgainSoundS;
		audio.Play();
		}else if(FailGiveSound){
		FailGiveSound=false;
		audio.clip =FailGiveSoundS;
		audio.Play();
		}
	}
	
	public virtual void Main () {}
}
