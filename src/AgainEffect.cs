using UnityEngine;
using System.Collections;

public class AgainEffect : MonoBehaviour 
{
	public static bool lh=false;	
	
	
	/// <summary>
	/// Stops emission after half of minEnergy, as the shot effect does.
	/// </summary>
	public virtual  IEnumerator Paticle_OnF() 
	{
		yield return new WaitForSeconds(particleEmitter.minEnergy/2);
		particleEmitter.emit=false;
	}
	
	public virtual void Start()
	{		
		lh=false;
		particleEmitter.emit=false;
	}
	
	public virtual void Update () 
	{
		// The static flag is cleared at once, so each request fires one burst.
		if(lh)
		{
			lh=false;			
			particleEmitter.emit=true;
			StartCoroutine(Paticle_OnF());
		}
	}
	public virtual void Main () {}
}
