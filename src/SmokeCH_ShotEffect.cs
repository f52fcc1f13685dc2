/*
 * Plays a short particle burst when another script sets the static DeadParticle_On. Update
 * consumes the flag and turns emission on. A coroutine turns it off after half the emitter's
 * minimum energy.
 */
using UnityEngine;
using System.Collections;

public class SmokeCH_ShotEffect : MonoBehaviour 
{
	public static bool DeadParticle_On=false;	
	
	
	public virtual  IEnumerator Particle_OnF() 
	{
		yield return new WaitForSeconds(particleEmitter.minEnergy/2);
		particleEmitter.emit=false;
	}
	
	public virtual void Start()
	{		
		DeadParticle_On=false;
		particleEmitter.emit=false;
	}
	
	public virtual void Update () 
	{
		if(DeadParticle_On)
		{
			DeadParticle_On=false;			
			particleEmitter.emit=true;
			StartCoroutine(Particle_OnF());
		}
}
	public virtual void Main () {}
}
