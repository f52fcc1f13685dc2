using UnityEngine;
using System.Collections;

public class SmokeCH_ShotEffect : MonoBehaviour 
{
	public static bool DeadPaticle_On=false;	
	
	
	/// <summary>
	/// Stops emission after half of minEnergy, e.g. 1 second when minEnergy is 2.
	/// </summary>
	public virtual  IEnumerator Paticle_OnF() 
	{
		yield return new WaitForSeconds(particleEmitter.minEnergy/2);
		particleEmitter.emit=false;
	}
	
	public virtual void Start()
	{		
		DeadPaticle_On=false;
		particleEmitter.emit=false;
	}
	
	public virtual void Update () 
	{
		// The static flag is cleared at once, so each request fires one burst.
		if(DeadPaticle_On)
		{
			DeadPaticle_On=false;			
			particleEmitter.emit=true;
			StartCoroutine(Paticle_OnF());
		}
}
	public virtual void Main () {}
}
