/*
 * Places the character at one of two marker transforms from the saved SmokeStopStart preference,
 * then each frame cross-fades an idle clip until other code raises a static RunAniStart flag. The
 * first flag seen starts its run clip, and RunAni, set true at that moment, keeps either run call
 * from repeating. Start clears both static flags, so each new instance begins idle.
 */
using UnityEngine;

[System.Serializable]
public class SetCH : MonoBehaviour {
	public int SmokeStopStart;
	public Transform Pos01;
	public Transform Pos02;
	
	public bool RunAni=false;
	
	[System.NonSerialized]
	public static bool RunAniStart=false;
	
	[System.NonSerialized]
	public static bool RunAniStart2=false;
	
	
	// Use this for initialization
	public virtual void Start () {
		RunAniStart=false;
		RunAniStart2=false;
		RunAni=false;
		// PlayerPrefs.GetInt returns 0 when the key is absent, so an unset preference selects
		// Pos02 and the smoking idle.
		SmokeStopStart=PlayerPrefs.GetInt("SmokeStopStart");
		if(SmokeStopStart==1){
		transform.position=Pos01.transform.position;
		}else{
		transform.position=Pos02.transform.position;
		}
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if(!RunAni && !RunAniStart && !RunAniStart2){
			if(SmokeStopStart==1){
				if(Intro.BGStyle==0){
				animation.CrossFade("Women_SetIdle");
				}else{
				animation.CrossFade("Women_SetIdle2");
				}
			}else{
			animation.CrossFade("Women_SetSmokeIdle");
			}
		}else{
			if(RunAniStart && !RunAni){
			RunAni=true;
			RunAniStartF();
			}else if(RunAniStart2 && !RunAni ){
			RunAni=true;
			RunAniStart2F();
			}
		}
	}


	
	public virtual void RunAniStartF () {
	animation.CrossFade("Women_SetRun");
	}	


	public virtual void RunAniStart2F () {
	animation.CrossFade("Women_SetRun2");
	}	

	
	
	
	
	public virtual void Main () {
		animation.wrapMode = WrapMode.Loop;
		
		animation["Women_SetRun"].wrapMode=WrapMode.Once;
		animation["Women_SetRun2"].wrapMode=WrapMode.Once;
		
		animation["Women_SetIdle"].layer = -1;
		animation["Women_SetIdle2"].layer = -1;
		animation["Women_SetSmokeIdle"].layer = -1;
	}
}
