/*
 * Repeatedly spawns one of four SpawnBu prefabs, picked at random, at this object's position and
 * rotation. Update starts a cycle whenever SpawnOn is false. The cycle waits SpawnTime, spawns,
 * and then clears SpawnOn.
 */
using UnityEngine;
using System.Collections;

public class SpawnL  : MonoBehaviour 
{	
	public bool SpawnOn;
	public float SpawnTime;
	
	public int RandomNum;	
	
	public SpawnL(){SpawnTime= 1f;}
	
	
	public virtual  IEnumerator SpawnOnF () 
	{				
		yield return new WaitForSeconds(SpawnTime);	
		
		// Gives 0 to 3, so SpawnBu needs at least four entries.
		RandomNum=Random.Range(0,4);		
		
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
		else
		{
			Instantiate(SpawnBu[3], transform.position, transform.rotation);
		}	
		
		
		SpawnOn=false;
	}
	
	public GameObject[] SpawnBu;
	
	public virtual void Start()
	{
		// Graphic level 0 spawns every second; any other level spawns every two seconds.
		if (Intro.GraphicLevel == 0) 
		{
			SpawnTime= 1f;
		} 
		else 
		{
			SpawnTime= 2f;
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
