/*
 * Drives the ring animation from static flags in priority order. CleanAttack plays Clean2 once and
 * raises the hit sound, and a true SmokeCH_Hit.HitFirst keeps the looping Clean clip. Once
 * HitFirst is false, a coroutine plays Clean0 and switches to Clean1 after 2 s.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SmokeCHClean : MonoBehaviour {
	
	[System.NonSerialized]
	public static bool HitAni=false;
	
	[System.NonSerialized]
	public static bool CleanAttack=false;
	
	// Use this for initialization
	public virtual void Start () {
	HitAni=false;
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if(CleanAttack){
		CleanAttack=false;
		HitSound.SmokeHitSound=true;
		animation.Play("SmokeCHRing_Clean2");
		}else if(SmokeCH_Hit.HitFirst){
		animation.CrossFade("SmokeCHRing_Clean");
		}else if(!SmokeCH_Hit.HitFirst && !HitAni){
		HitAni=true;
		StartCoroutine (SmokeHiAniF());
		}
	}
	
	
	////////////////// Coroutines ////////////////
	public virtual IEnumerator SmokeHiAniF () {
		animation.CrossFade("SmokeCHRing_Clean0");
		
		yield return new WaitForSeconds (2);

		animation.CrossFade("SmokeCHRing_Clean1");
	}	
	
	
	
	public virtual void Main () {
		animation.wrapMode = WrapMode.Loop;
	
		animation["SmokeCHRing_Clean0"].wrapMode=WrapMode.Once;
		animation["SmokeCHRing_Clean2"].wrapMode=WrapMode.Once;
		
		animation["SmokeCHRing_Clean"].layer = -1;
		animation["SmokeCHRing_Clean1"].layer = -1;
		
	animation.Stop();
	}
}
