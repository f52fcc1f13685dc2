/*
 * Emits particles for 5 s of every 15 s: emission is off from Start, turns on 5 s into each cycle
 * and off at 10 s. Clearing SmokeOn at 15 s lets Update start the next cycle.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SmokeCHSetSmoke : MonoBehaviour {
	
	public bool SmokeOn;
	// Use this for initialization
	public virtual void Start () {
	
		SmokeOn=false;
		particleEmitter.emit=false;
		
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
		if(!SmokeOn){
			SmokeOn=true;
			StartCoroutine (SmokeOnF());		
		}
	}
	
	
	////////////////// Coroutines ////////////////
	public virtual IEnumerator SmokeOnF () {
		yield return new WaitForSeconds (5f);
		particleEmitter.emit=true;
		
		yield return new WaitForSeconds (5);
		particleEmitter.emit=false;
		
		yield return new WaitForSeconds (5);
		SmokeOn=false;
	}
	
	
	public virtual void Main () {}
}
