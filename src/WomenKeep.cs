/*
 * Start runs as a coroutine. It sets KeepBGMov.KeepBGMove and walks, clears the flag after 9
 * seconds, then cross-fades to idle 21 seconds later (30 seconds in all).
 */
using UnityEngine;

public class WomenKeep : MonoBehaviour 
{
	public virtual System.Collections.IEnumerator Start() 
	{
		KeepBGMov.KeepBGMove=true;				
		animation.CrossFade("WomenKeep_Walk");
		
		
		yield return new WaitForSeconds(9);	
		KeepBGMov.KeepBGMove=false;				
		
		
		yield return new WaitForSeconds(21);	
		animation.CrossFade("Women_SetIdle");
	}
	
	public virtual void Update( ) 
	{
	}
	
	/// <summary>
	/// The walk clip plays once; the idle clip loops on layer -1.
	/// </summary>
	public virtual void Main () 
	{
		animation.wrapMode=WrapMode.Loop;  		
		
		animation["WomenKeep_Walk"].wrapMode=WrapMode.Once;  		
		animation["Women_SetIdle"].layer=-1;				
		
		animation.Stop();		
	}
}
