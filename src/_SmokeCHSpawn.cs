/*
 * At start, spawns projectile at this object's position and rotation only when the saved
 * SmokeStopStart is 0, including when it was never saved.
 */
using UnityEngine;

public class _SmokeCHSpawn : MonoBehaviour 
{
	public Transform projectile;
	public int SmokeStopStart;
			
	public virtual void Start()
	{
		SmokeStopStart=PlayerPrefs.GetInt("SmokeStopStart");
		
		if(SmokeStopStart==0)
		{
			Instantiate(projectile, transform.position, transform.rotation);
		}	
	}

	public virtual void Main () {}
}
