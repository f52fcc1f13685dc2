using UnityEngine;

[System.Serializable]
public class SmokeCH_HitSmoke : MonoBehaviour {


	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// Emits only while HitFirst is set and GameMode is off, the same condition as the fire
		// texture.
		if(SmokeCH_Hit.HitFirst && !iGUICode_Attack.GameMode){
		particleEmitter.emit=true;
		}else{
		particleEmitter.emit=false;
		}
	}
	
	public virtual void Main () {}
}
