/*
 * Walks the object forward once a static iGUICode_Fail flag is raised. With SmokeChAttack the
 * SmokeCH_Attack01 clip plays, and with SmokeChAttackNone the Done clip plays, in both cases 1 s
 * after the flag is seen. From then on Update translates the object at speed units per second
 * while WalkStop is true. SmokeChAttack takes precedence if both flags are set.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SmokeCH_Attack01 : MonoBehaviour {
	
	public int speed;
	
	public bool WalkStop;
	
	public SmokeCH_Attack01 () {
	speed=1;
	}
	
	// Use this for initialization
	public virtual void Start () {
		speed=1;
		
		animation.Stop();
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if(iGUICode_Fail.SmokeChAttack){
			StartCoroutine (WalkStopF());
			if(WalkStop){
				transform.Translate(speed * Vector3.forward * Time.deltaTime);
			}
		}else if(iGUICode_Fail.SmokeChAttackNone){
			StartCoroutine (WalkStop2F());
			if(WalkStop){
				transform.Translate(speed * Vector3.forward * Time.deltaTime);
			}
		}
	
	}
	
	
	////////////////// Coroutines ////////////////
	public virtual IEnumerator WalkStopF () {
		yield return new WaitForSeconds (1);

		WalkStop=true;
		
		animation.Play("SmokeCH_Attack01");
		
	}
	
	
	public virtual IEnumerator WalkStop2F () {
		yield return new WaitForSeconds (1);

		WalkStop=true;
		
		animation.Play("SmokeCH_Attack01Done");
		
	}
	////////////////// Collider ////////////////
	 	
	public virtual void OnTriggerEnter(Collider hit) {
	            if(hit.transform.tag=="StopPoint1")
	            {
	                // Zeroing speed as well as WalkStop keeps Translate from moving the object
	                // even if WalkStop turns true again.
	                speed=0;
	                WalkStop=false;
	            }
	            
	 }
	
	public virtual void Main () {
	animation.wrapMode = WrapMode.Once;
	
	animation["SmokeCH_Attack01"].wrapMode=WrapMode.Once;
	animation["SmokeCH_Attack01Done"].wrapMode=WrapMode.Once;
	animation.Stop();
	}
}
