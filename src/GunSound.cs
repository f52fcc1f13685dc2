using UnityEngine;

[System.Serializable]
public class GunSound : MonoBehaviour {
	
	[System.NonSerialized]
	public static bool GunFireSound=false;
	[System.NonSerialized]
	public static bool GunReloadSound=false;
	
	public AudioClip GunFireSoundS;
	public AudioClip GunReloadSoundS;
	
	// Use this for initialization
	public virtual void Start () {
		GunFireSound=false;
		GunReloadSound=false;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// One-shot requests: each shot or reload plays its sound once.
		if(GunFireSound){
		GunFireSound=false;
		audio.clip =GunFireSoundS;
		audio.Play();
		}
		if(GunReloadSound){
		GunReloadSound=false;
		audio.clip =GunReloadSoundS;
		audio.Play();
		}
	}
	
	public virtual void Main () {}
}
