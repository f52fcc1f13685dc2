using UnityEngine;

[System.Serializable]
public class BuySuccessSound : MonoBehaviour {
	
	[System.NonSerialized]
	public static bool BuySucessSound=false;
	
	public AudioClip BuySucessSoundS;
	
	// Use this for initialization
	public virtual void Start () {
		BuySucessSound=false;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// One-shot request, raised once a purchase or a restore goes through.
		if(BuySucessSound){
		BuySucessSound=false;
		audio.clip =BuySucessSoundS;
		audio.Play();
		}
	}
	
	public virtual void Main () {}
}
