/*
 * Plays the character's hit reactions from static flags set elsewhere. While
 * iGUICode_Attack.GameOver is false, each frame consumes at most one of Hit01 to Hit08, tested in
 * order, and plays its one-shot clip. With none set, it cross-fades an idle chosen by HitFirst and
 * iGUICode_Attack.GameMode. After game over only HitDead is acted on, which runs the death
 * sequence. Start resets every flag and sets HitFirst back to true.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SmokeCH_Hit : MonoBehaviour {

	[System.NonSerialized]
	public static bool Hit01=false;

	[System.NonSerialized]
	public static bool Hit02=false;	
	
	[System.NonSerialized]
	public static bool Hit03=false;	
	
	[System.NonSerialized]
	public static bool Hit04=false;	
		
	[System.NonSerialized]
	public static bool Hit05=false;	

	[System.NonSerialized]
	public static bool Hit06=false;	

	[System.NonSerialized]
	public static bool Hit07=false;	

	
	[System.NonSerialized]
	public static bool Hit08=false;		

	[System.NonSerialized]
	public static bool HitDead=false;
	
	[System.NonSerialized]
	public static bool HitFirst=true;	
		
	public SmokeCH_Hit () {}
	
	// Use this for initialization
	public virtual void Start () {
		Hit01=false;
		Hit02=false;
		Hit03=false;
		Hit04=false;
		Hit05=false;
		Hit06=false;
		Hit07=false;
		Hit08=false;
		HitDead=false;
		
		HitFirst=true;
		
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if(!iGUICode_Attack.GameOver){
		
			// Flag numbers do not match clip numbers: for example, Hit01 plays SmokeCH_Hit3 and
			// Hit02 plays SmokeCH_Hit. If Hit02 and Hit05 are raised in the same frame, Hit02's
			// clip starts now and Hit05's clip replaces it on the next frame, because Play stops
			// other clips on the same layer.
			if(Hit01){
				Hit01=false;
			animation.Play("SmokeCH_Hit3");
			}else if(Hit02){
				Hit02=false;
			animation.Play("SmokeCH_Hit");
			}else if(Hit03){
				Hit03=false;
			animation.Play("SmokeCH_Hit4");		
			}else if(Hit04){
				Hit04=false;
			animation.Play("SmokeCH_Hit0");		
			}else if(Hit05){
				Hit05=false;
			animation.Play("SmokeCH_Hit5");		
			}else if(Hit06){
				Hit06=false;
			animation.Play("SmokeCH_Hit1");
			}else if(Hit07){
				Hit07=false;
			animation.Play("SmokeCH_Hit6");
			}else if(Hit08){
				Hit08=false;
			animation.Play("SmokeCH_Hit2");		
			}else if(HitFirst && !iGUICode_Attack.GameMode){
			
			animation.CrossFade("SmokeCH_HitIdle");
			
			}else{
				animation.CrossFade("SmokeCH_HitIdle2");
			}
			
			
		}else{
	
			if(HitDead){
			HitDead=false;
			StartCoroutine (HitDeadF());
			}
		}
	}
	
	
	////////////////// Coroutines ////////////////
	public virtual IEnumerator HitDeadF () {
		// The sound flag is raised before the death clip starts, and the clip is stopped after 2 s
		// whatever its length.
		HitSound.SmokeDeadSound=true;
		animation.CrossFade("SmokeCH_HitDead");
		
		yield return new WaitForSeconds (2);

		animation.Stop();
	}	
	
	
	public virtual void Main () {
	
	animation.wrapMode = WrapMode.Loop;
	
		animation["SmokeCH_Hit"].wrapMode= WrapMode.Once;
		animation["SmokeCH_Hit0"].wrapMode= WrapMode.Once;
		animation["SmokeCH_Hit1"].wrapMode= WrapMode.Once;
		animation["SmokeCH_Hit2"].wrapMode= WrapMode.Once;
		animation["SmokeCH_Hit3"].wrapMode= WrapMode.Once;
		animation["SmokeCH_Hit4"].wrapMode= WrapMode.Once;
		animation["SmokeCH_Hit5"].wrapMode= WrapMode.Once;
		animation["SmokeCH_Hit6"].wrapMode= WrapMode.Once;
		animation["SmokeCH_HitDead"].wrapMode= WrapMode.Once;
		animation["SmokeCH_HitIdle"].layer = -1;
		animation["SmokeCH_HitIdle2"].layer = -1;
		animation.Stop();
	}
}
