using UnityEngine;

[System.Serializable]
public class CH_Info : MonoBehaviour {
	
	[System.NonSerialized]
	public static bool WomenDestroy=false;
	
	[System.NonSerialized]
	public static bool GunShotFire=false;
	
	// Use this for initialization
	public virtual void Start () {
	// Reset on start, so the flag raised just before this woman was spawned does not remove her.
	WomenDestroy=false;
	GunShotFire=false;
	}
	
	// Update is called once per frame
	public virtual void Update () {
	// The flag is static, so every live woman is destroyed while it is set.
	if(WomenDestroy)
	Destroy(gameObject);
	
	// A smoker at the collider makes her shoot once per request.
	if(GunShotFire){
	GunShotFire=false;
	animation.Play("Women_Shot");
	ShotSound.ShotFireSound=true;
	}
	}
	
	/// <summary>
	/// The shot clip plays once.
	/// </summary>
	public virtual void Main () {
	animation["Women_Shot"].wrapMode=WrapMode.Once;
	}
}
