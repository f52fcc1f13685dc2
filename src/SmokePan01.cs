/*
 * On left-button release over an object tagged SmokePan01, plays this object's animation and
 * raises the fail sound, background sound and SmokingAgain flags.
 */
using UnityEngine;

public class SmokePan01 : MonoBehaviour 
{
	public bool StartOn;
	public static bool SmokingAgain=false;
	
	public virtual void Start()
	{
		StartOn=false;
		SmokingAgain=false;		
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
		
			if(hit.transform.gameObject.CompareTag("SmokePan01"))
			{
				// StartOn is set right after this check, so repeated clicks do nothing.
				if(iGUICode_Fail.StartOn==false)
				{
					FailSound.FailPanSound=true;
	
					iGUICode_Fail.StartOn=true;
					animation.Play();
			
	
					SmokingAgain=true;	
				
					FailBGSound.FailAgainSound=true;				
				}
			}
		}
	}
	public virtual void Main () {}
}
