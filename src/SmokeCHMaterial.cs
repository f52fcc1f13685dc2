/*
 * Cycles the material texture on a 15 s period: SmokeCHImg1 from the start of a cycle, SmokeCHImg2
 * from 5 s to 10 s, then SmokeCHImg1 again. Clearing SmokeOn at 15 s lets Update start the next
 * cycle, so Img2 shows at 5 to 10 s, 20 to 25 s and so on.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SmokeCHMaterial : MonoBehaviour {

	public bool SmokeOn;
	
	public Texture2D SmokeCHImg1;
	public Texture2D SmokeCHImg2;	
	
	// Use this for initialization
	public virtual void Start () {
	
		SmokeOn=false;
		renderer.material.mainTexture=SmokeCHImg1;
		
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
		renderer.material.mainTexture=SmokeCHImg2;
		
		yield return new WaitForSeconds (5);
		renderer.material.mainTexture=SmokeCHImg1;
		
		yield return new WaitForSeconds (5);
		SmokeOn=false;
	}	
	
	
	public virtual void Main () {}
}
