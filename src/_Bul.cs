/*
 * Destroys its own game object DestroyTime seconds after start, 5 by default, using Start as a
 * coroutine.
 */
using UnityEngine;

using System.Collections;



public class _Bul : MonoBehaviour 
{
	public int DestroyTime;	
	
	public _Bul(){DestroyTime=5;}
	
	public virtual  IEnumerator Start() 
	{
		yield return new WaitForSeconds(DestroyTime);	
		Destroy(gameObject);
	}
		
	public virtual void Update( ) 
	{
	}
	
	public virtual void Main () {}
}
