/*
 * Moves the object forward at speed units per second until it is shot. It destroys the object at
 * once whenever iGUICode_Info.SetOn is true.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SmokeCH : MonoBehaviour {
	
	public float speed;
	
	public bool ColliderOn;
	
	
	public SmokeCH () {
	speed=0.2f;
	}
	
	// Use this for initialization
	public virtual void Start () {
		ColliderOn=false;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		transform.Translate(Vector3.forward * Time.deltaTime * speed);
		
		if(iGUICode_Info.SetOn){
		Destroy(gameObject);
		}
	
	}
	
	
	/// <summary>
	/// ColliderOn lets only the first ShotCollider entry count. 0.5 s after that entry the object
	/// stops and raises the death, effect and material flags, and it is destroyed 4 s later.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter (Collider other){ 
		if(other.gameObject.tag=="ShotCollider"){
			if(!ColliderOn){
			ColliderOn=true;
			CH_Info.GunShotFire=true;
			yield return new WaitForSeconds (.5f);
			speed=0;
			
			SmokeCHSpawn.SmokeCHDead=true;
			SmokeCH_ShotEffect.DeadParticle_On=true;
			
			SmokeCHShotMaterial.SmokeShotMaterial=true;
			
			yield return new WaitForSeconds (4);
			Destroy(gameObject);
			}
		}
	 } 

	
	public virtual void Main () {}
}
