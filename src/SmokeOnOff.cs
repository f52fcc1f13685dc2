/*
 * Each frame, emits particles only while Intro.CheckSet01Num is zero.
 */
using UnityEngine;

public class SmokeOnOff : MonoBehaviour 
{	
	public virtual void Update () 
	{
		if(Intro.CheckSet01Num==0)
		{
			particleEmitter.emit=true;
		}
		else
			particleEmitter.emit=false;

	}
	public virtual void Main () {}
}
