/*
 * On left-button release over an object tagged SmokePan02, plays this object's animation and
 * raises the fail sound, background sound and SmokingFail flags.
 */
using UnityEngine;

public class SmokePan02 : MonoBehaviour 
{
	public bool StartOn;
	public static bool SmokingFail=false;
	
	public virtual void Start()
	{
		StartOn=false;
		SmokingFail=false;	
	}
	
	public virtual void Update () 
	{		
		RaycastHit hit;
		var rayCamera = Camera.main.ScreenPointToRay(Input.mousePosition);
		
		if(Input.GetMouseButtonUp(0))
		{
			Physics.Raycast(rayCamera,out hit,100);
			// A miss leaves hit.transform null, and the frame ends here.
			if(hit.transform==null) return;
		
			if(hit.transform.gameObject.CompareTag("SmokePan02"))
			{
				// StartOn is set right after this check, so repeated clicks do nothing.
				if(iGUICode_Fail.StartOn==false)
				{					
					FailSound.FailPanSound=true;
					
					iGUICode_Fail.StartOn=true;
					animation.Play();	
		
					SmokingFail=true;
					
					FailBGSound.FailGiveSound=true;				
				}
			}
		}
	}
	public virtual void Main () {}
}
