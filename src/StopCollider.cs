/*
 * Once iGUICode_Fail.SmokeChAttackNone is true, grows this object's scale by 0.2 on x and 0.5 on z
 * a single time. ScaleSet guards this.
 */
using UnityEngine;

public class StopCollider : MonoBehaviour 
{
	public bool ScaleSet;
	
	public virtual void Start()
	{
		ScaleSet=false;
	}
	
	public virtual void Update () 
	{
		if(iGUICode_Fail.SmokeChAttackNone&&(ScaleSet==false))
		{
			ScaleSet=true;
			transform.localScale+=new Vector3(0.2f,0,0.5f);
		}
	}
	public virtual void Main () {}
}
