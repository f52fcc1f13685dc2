/*
 * Repeatedly spawns one of five SpawnBu prefabs, picked at random, at this object's position and
 * rotation. Each cycle waits SpawnTime, spawns, then clears SpawnOn so that Update starts the next
 * cycle.
 */
using UnityEngine;
using System.Collections;

public class SpawnR  : MonoBehaviour 
{	
	public bool SpawnOn;
	/// <summary>
	/// This is an int, so the wait is always whole seconds.
	/// </summary>
	public int SpawnTime;
	
	public int RandomNum;	
	
	public SpawnR(){SpawnTime= 1;}
	
	
	public virtual  IEnumerator SpawnOnF () 
	{				
		yield return new WaitForSeconds(SpawnTime);	
		
		// Gives 0 to 4, so SpawnBu needs at least five entries.
		RandomNum=Random.Range(0,5);		
		
		if(RandomNum==0)
		{		
			Instantiate(SpawnBu[0], transform.position, transform.rotation);
		}
		else if(RandomNum==1)
		{
			Instantiate(SpawnBu[1], transform.position, transform.rotation);
		}
		else if(RandomNum==2)
		{
			Instantiate(SpawnBu[2], transform.position, transform.rotation);
		}
		else if(RandomNum==3)
		{
			Instantiate(SpawnBu[3], transform.position, transform.rotation);
		}
		else
		{
			Instantiate(SpawnBu[4], transform.position, transform.rotation);
		}	
		
		
		SpawnOn=false;
	}
	public GameObject[] SpawnBu;
	
	public virtual void Start()
	{
		// Graphic level 0 waits 1 second; any other level waits 2 seconds.
		if (Intro.GraphicLevel == 0) 
		{
			SpawnTime= 1;
		} 
		else 
		{
			SpawnTime= 2;
		}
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
