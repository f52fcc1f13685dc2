using UnityEngine;
using System.Collections;

public class AgainEffect : MonoBehaviour 
{
	public static bool AgainParticle_On=false;	
	
	
	/// <summary>
	/// Stops emission after half of minEnergy, as the shot effect does.
	/// </summary>
	public virtual  IEnumerator Particle_OnF() 
	{
		yield return new WaitForSeconds(particleEmitter.minEnergy/2);
		particleEmitter.emit=false;
	}
	
	public virtual void Start()
	{		
		AgainParticle_On=false;
		particleEmitter.emit=false;
	}
	
	public virtual void Update () 
	{
		// The static flag is cleared at once, so each request fires one burst.
		if(AgainParticle_On)
		{
			AgainParticle_On=false;			
			particleEmitter.emit=true;
			StartCoroutine(Particle_OnF());
		}
	}
	public virtual void Main () {}
}
