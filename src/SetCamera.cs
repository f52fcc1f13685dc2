/*
 * Picks the camera's opening clip from Intro.FirstSetting and the saved SmokeStopStart preference.
 * It plays SetCamera04 whenever other code raises the static SetCameraMove flag, and each frame it
 * mutes or unmutes all audio through AudioListener.volume according to Intro.CheckSet03Num.
 */
using UnityEngine;

[System.Serializable]
public class SetCamera : MonoBehaviour {
	
	[System.NonSerialized]
	public static bool SetCameraMove=false;

	
	// Use this for initialization
	public virtual void Start () {
		SetCameraMove=false;
		var SmokeStopStart=PlayerPrefs.GetInt("SmokeStopStart");
		
		if(Intro.FirstSetting==1){
			if(SmokeStopStart==0){
			animation.Play("SetCamera01");
			}else{
			animation.Play("SetCamera02");
			}
		}else{
		animation.Play("SetCamera03");
		}

	}
	
	// Update is called once per frame
	public virtual void Update () {
		if(SetCameraMove){
		SetCameraMove=false;
		animation.Play("SetCamera04");
		}
		
		if(Intro.CheckSet03Num==0){
		AudioListener.volume = 1;
		}else{
		AudioListener.volume = 0;
		}
		
	}
	
	
	
	public virtual void Main () {}
}
