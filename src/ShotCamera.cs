/*
 * Keeps the camera still from Start until a static flag asks for a move: CameraAniIn plays
 * ShotCam01 and CameraAniOut plays ShotCam02. Each flag is cleared as it is consumed, and In takes
 * precedence when both are set. Audio is muted or unmuted every frame from Intro.CheckSet03Num.
 */
using UnityEngine;

[System.Serializable]
public class ShotCamera : MonoBehaviour {
	
	[System.NonSerialized]
	public static bool CameraAniIn=false;
	[System.NonSerialized]
	public static bool CameraAniOut=false;
	
	// Use this for initialization
	public virtual void Start () {
	CameraAniIn=false;
	CameraAniOut=false;
	
	animation.Stop();
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if(CameraAniIn){
		CameraAniIn=false;
		animation.Play("ShotCam01");
		}else if(CameraAniOut){
		CameraAniOut=false;
		animation.Play("ShotCam02");
		}
		
		if(Intro.CheckSet03Num==0){
		AudioListener.volume = 1;
		}else{
		AudioListener.volume = 0;
		}
	}
	
	public virtual void Main () {
		animation.wrapMode = WrapMode.Once;
		
		animation["ShotCam01"].wrapMode=WrapMode.Once;
		animation["ShotCam02"].wrapMode=WrapMode.Once;	
	}
}
