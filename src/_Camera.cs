/*
 * Each frame, moves this object along negative z at CameraSpeed units per second, and mutes all
 * audio unless Intro.CheckSet03Num is zero.
 */
using UnityEngine;

public class _Camera  : MonoBehaviour 
{
	/// <summary>
	/// Static; _Women copies this value once in its Start.
	/// </summary>
	public static int CameraSpeed=2;
	
	public virtual void Start( ) 
	{
	}
	
	public virtual void Update( ) 
	{
		transform.position -= Vector3.forward * Time.deltaTime *CameraSpeed;	
		
		if(Intro.CheckSet03Num==0)
		{
			AudioListener.volume=1;	
		}
		else
			AudioListener.volume=0;				
	}
	public virtual void Main () {}
}
