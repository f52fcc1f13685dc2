using UnityEngine;

[System.Serializable]
public class GunCameraEffect : MonoBehaviour {
	
	[System.NonSerialized]
	public static bool GunShotCamera=false;
	
	// Use this for initialization
	public virtual void Start () {
	// Reset the static request so a leftover shot from an earlier scene does not replay.
	GunShotCamera=false;
	
	animation.Stop();
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// Each shot is consumed here, so the recoil clip starts once per shot.
		if(GunShotCamera){
		GunShotCamera=false;
		animation.Play("GunCamera_Shot");
		}
		
		if(Intro.CheckSet03Num==0){
		AudioListener.volume = 1;
		}else{
		AudioListener.volume = 0;
		}
	}
	
	/// <summary>
	/// The recoil clip plays once and stops at its end.
	/// </summary>
	public virtual void Main () {
		animation.wrapMode = WrapMode.Once;
		
		animation["GunCamera_Shot"].wrapMode=WrapMode.Once;
	}
}
