/*
 * Spawns a copy of SpawnBu at this object's position and rotation immediately, then again every
 * SpawnTime seconds (1 by default).
 */
using UnityEngine;
using System.Collections;

public class SpawnGround  : MonoBehaviour 
{	
	public bool SpawnOn;
	public float SpawnTime;
	
	
	public SpawnGround(){SpawnTime= 1f;}
	
	
	/// <summary>
	/// Spawns before waiting; clearing SpawnOn afterwards lets Update start the next cycle, so only
	/// one cycle runs at a time.
	/// </summary>
	public virtual  IEnumerator SpawnOnF () 
	{		
		Instantiate(SpawnBu, transform.position, transform.rotation); 	
		yield return new WaitForSeconds(SpawnTime);
		SpawnOn=false;
	}
	
	public GameObject SpawnBu;		
	
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if(SpawnOn==false)
		{
			SpawnOn=true;		
			
			StartCoroutine(SpawnOnF());	
		}
	}
	public virtual void Main () {}
}
