/*
 * Each frame, cross-fades to the look clip while either SetCH run flag is set, and to the idle
 * clip otherwise.
 */
using UnityEngine;

public class SmokeSetCH : MonoBehaviour 
{
	public virtual void Start()
	{

	}
	
	public virtual void Update () 
	{
		if(SetCH.RunAniStart||SetCH.RunAniStart2)
		{
			animation.CrossFade("SmokeCH_SetLook");
		}
		else
		{
			animation.CrossFade("SmokeCH_SetIdle");
		}
	}
	/// <summary>
	/// The look clip plays once, and the idle clip loops beneath it on layer -1.
	/// </summary>
	public virtual void Main () 
	{
		animation.wrapMode=WrapMode.Loop;  
		
		animation["SmokeCH_SetLook"].wrapMode=WrapMode.Once;
		animation["SmokeCH_SetIdle"].layer=-1;		
		
		animation.Stop();		
	}
}
