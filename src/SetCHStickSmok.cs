/*
 * Loops a particle burst on a 15 s period: the system stays stopped for 10 s and plays for 5 s.
 * Clearing SmokeOn at the end lets Update start the next cycle.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SetCHStickSmok : MonoBehaviour {
	
	public bool SmokeOn;
	
	// Use this for initialization
	public virtual void Start () {
		SmokeOn=false;
		particleSystem.Stop();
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
		yield return new WaitForSeconds (10);

		particleSystem.Play();
		
		yield return new WaitForSeconds (5);
		
		particleSystem.Stop();
		SmokeOn=false;
	}	
	
	
	public virtual void Main () {}
}
