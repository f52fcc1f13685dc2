using UnityEngine;

[System.Serializable]
public class FailCH : MonoBehaviour {
	
	[System.NonSerialized]
	public static bool SmokeStopAgaian=false;
	[System.NonSerialized]
	public static bool SmokeStopFail=false;
	
	// Use this for initialization
	public virtual void Start () {
	// Reset the static requests so a leftover request from an earlier scene does not replay.
	SmokeStopAgaian=false;
	SmokeStopFail=false;
	
	animation.Stop();
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// Each request is consumed here, so a clip starts once per request. "Again" has priority
		// over "fail".
		if(SmokeStopAgaian){
		SmokeStopAgaian=false;
		animation.Play("Women_Again");
		}else if(SmokeStopFail){
		SmokeStopFail=false;
		animation.Play("Women_Fail");
		}
	}
	
	/// <summary>
	/// Both clips play once and end on their last pose.
	/// </summary>
	public virtual void Main () {
		animation.wrapMode = WrapMode.Once;
		
		animation["Women_Again"].wrapMode=WrapMode.Once;
		animation["Women_Fail"].wrapMode=WrapMode.Once;	
	}
}
