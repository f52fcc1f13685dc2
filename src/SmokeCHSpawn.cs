using UnityEngine;
using System.Collections;

[System.Serializable]
public class SmokeCHSpawn : MonoBehaviour {
	
	public bool SpawnOn;
	public Transform projectile;
	
	[System.NonSerialized]
	public static bool SmokeCHDead=false;
	
	
	// Use this for initialization
	public virtual IEnumerator Start() {
	    // The first instance spawns 1 s after start; SpawnOn holds Update's 11 s cycle back until then.
	    SpawnOn=true;
	    yield return new WaitForSeconds (1);
        Instantiate(projectile,transform.position,transform.rotation);
        SmokeCHDead=false;
        SpawnOn=false;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
		// A new instance spawns every 11 s for as long as iGUICode_Info.SetOn stays false.
		if(!SpawnOn && !iGUICode_Info.SetOn){
			SpawnOn=true;
			StartCoroutine (SpawnOnF());
		}
		

	}
	
	
	////////////////// Coroutines ////////////////
	public virtual IEnumerator SpawnOnF () {
		yield return new WaitForSeconds (11);

        Instantiate(projectile,transform.position,transform.rotation);
        SpawnOn=false;
	}	
	
	public virtual void Main () {}
}
