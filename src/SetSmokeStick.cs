/*
 * Each frame shows the stick when Intro.SmokeStopStart is 0 and hides it otherwise, until
 * SetCH.RunAniStart is seen. SmokeEnabled is then set true, which ends the visibility checks, and
 * the renderer is hidden 0.8 s later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SetSmokeStick : MonoBehaviour {
	
	public bool SmokeEnabled;
	// Use this for initialization
	public virtual void Start () {
		SmokeEnabled=false;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if(!SmokeEnabled && SetCH.RunAniStart){
			SmokeEnabled=true;
			StartCoroutine (SmokeEnabledF());
		}else{
		
			if(!SmokeEnabled){
				if(Intro.SmokeStopStart==0){
				renderer.enabled=true;
				}else{
				renderer.enabled=false;
				}
			}
		}
	
	}
	
	////////////////// Coroutines ////////////////
	public virtual IEnumerator SmokeEnabledF () {
		yield return new WaitForSeconds (0.8f);

		renderer.enabled=false;
	}	
	
	
	public virtual void Main () {}
}
