using UnityEngine;

[System.Serializable]
public class ShotSound : MonoBehaviour {
	
	[System.NonSerialized]
	public static bool ShotFireSound=false;
	
	public AudioClip ShotFireSoundS;
	
	// Use this for initialization
	public virtual void Start () {

	}
	
	// Update is called once per frame
	public virtual void Update () {
		// This is a one-shot request. Setting the flag several times in one frame still gives one
		// sound, restarted from the beginning.
		if(ShotFireSound){
		ShotFireSound=false;
		audio.clip =ShotFireSoundS;
		audio.Play();
		}
	}
	
	public virtual void Main () {}
}
