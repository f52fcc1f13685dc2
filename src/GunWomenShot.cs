using UnityEngine;
using System.Collections;

/// <summary>
/// The woman of the Gun scene: shoots through the crosshair, reloads, and loses a life to each
/// smoker that reaches her.
/// </summary>
[System.Serializable]
public class GunWomenShot : MonoBehaviour {
	
	[System.NonSerialized]
	public static bool GunReLoad=false;
	
	[System.NonSerialized]
	public static bool WomenGunFire=false;
	
	public bool ReLoadOn;
	
	// Use this for initialization
	public virtual void Start () {
		GunReLoad=false;
		WomenGunFire=false;
		ReLoadOn=false;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// One shot per request: the ray goes through the crosshair at the middle of the screen.
		if(WomenGunFire){
			WomenGunFire=false;
			animation.Play("Women_GunShot");
			
			RaycastHit hit;
			var rayCamera = Camera.main.ScreenPointToRay(new Vector3(Screen.width/2, Screen.height/2, 0));
			Physics.Raycast(rayCamera,out hit,100);
			if(hit.transform!=null && hit.transform.gameObject.CompareTag("SmokeCH")){
				Destroy(hit.transform.gameObject);
				iGUICode_Gun.HitCountNum+=1;
				iGUICode_Gun.HitEffect=true;
			}
			// Clearing it lets the next tap of ShotButton fire again.
			iGUICode_Gun.GunShotFire=false;
		}
		
		// GunReLoad stays set while the magazine fills, which blocks ShotButton; ReLoadOn starts
		// the reload once.
		if(GunReLoad && !ReLoadOn){
			ReLoadOn=true;
			StartCoroutine (GunReLoadF());
		}
	}
	
	
	////////////////// Coroutines ////////////////
	public virtual IEnumerator GunReLoadF () {
		animation.Play("Women_GunReLoad");
		
		// The same 2.5 s that iGUICode_Gun waits before it refills the magazine.
		yield return new WaitForSeconds (2.5f);
		
		GunReLoad=false;
		ReLoadOn=false;
	}
	
	public virtual IEnumerator DangerAletF () {
		iGUICode_Gun.DangerAletOn=true;
		yield return new WaitForSeconds (1);
		iGUICode_Gun.DangerAletOn=false;
	}
	
	
	////////////////// Collider ////////////////
	public virtual void OnTriggerEnter (Collider other){ 
		// Each smoker that reaches her costs one life and flashes the danger alert.
		if(other.gameObject.tag=="SmokeCH"){
			iGUICode_Gun.WomenLife-=1;
			StartCoroutine (DangerAletF());
		}
	}
	
	
	/// <summary>
	/// The shot and reload clips play once.
	/// </summary>
	public virtual void Main () {
	animation.wrapMode = WrapMode.Once;
	
	animation["Women_GunShot"].wrapMode=WrapMode.Once;
	animation["Women_GunReLoad"].wrapMode=WrapMode.Once;
	}
}
