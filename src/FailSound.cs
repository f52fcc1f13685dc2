using UnityEngine;

[System.Serializable]
public class FailSound : MonoBehaviour {
	
	[System.NonSerialized]
	public static bool FailPanSound=false;
	
	public AudioClip FailPanSoundS;
	
	// Use this for initialization
	public virtual void Start () {
		// Reset so a request left from an earlier visit does not replay.
		FailPanSound=false;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// One-shot request, raised when a panel is touched.
		if(FailPanSound){
		FailPanSound=false;
		audio.clip =FailPanSoundS;
		audio.Play();
		}
	}
	
	public virtual void Main () {}
}
