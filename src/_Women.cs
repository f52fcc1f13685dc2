/*
 * Moves a character along negative z at the camera's speed while it drifts sideways within a
 * narrow x band; a coroutine picks the drift direction every second. Setting the static InfoOn
 * advances a three-step UI sequence tracked by InfoNum (1, 2, 3, then 1 again). AniStart blocks
 * the next step until the current one finishes. Steps 1 and 2 set StopSideMove, which pulls the
 * character toward ResetTarget and halts drift; step 3 clears it.
 */
using UnityEngine;
using System.Collections;

public class _Women : MonoBehaviour 
{
	public static bool InfoOn;
	public static int InfoNum=1;	
	
	public int WomenSpeed;	
	public int MoveSideRamdom;
	public bool RandomOn;
	public bool StopSideMove;
	
	public bool AniStart;	
	
	public Transform ResetTarget;
	public float smooth = 5f;
	
	public virtual  IEnumerator Start() 
	{
		AniStart=false;
		StopSideMove=false;
		RandomOn=false;
		
		
		// This is copied once, so later changes to _Camera.CameraSpeed do not change this speed.
		WomenSpeed=_Camera.CameraSpeed;
		
		
		animation.Stop();		
		
		// After 3 seconds, starts on UI01 and resets the sequence to step 1 with no request
		// pending.
		yield return new WaitForSeconds(3);
		animation.Play("UI01");		
		
		InfoNum=1;
			
		InfoOn=false;			
	}
	
	public virtual void Update( ) 
	{
		// A request made while a step is running stays set and is taken once AniStart clears.
		if(InfoOn&&(AniStart==false))
		{
			AniStart=true;			
			InfoOn=false;
			
			if(InfoNum==1)
			{
				InfoNum=2;			
				StartCoroutine(UI01F());						
			}
			else if(InfoNum==2)
			{
				InfoNum=3;			
				StartCoroutine(UI02F());						
			}
			else if(InfoNum==3)
			{
				InfoNum=1;			
				StartCoroutine(UI03F());						
			}			
		}
	
	
		if(StopSideMove)
		{
			// Eases toward ResetTarget; with smooth at 5 and 60 frames per second, it closes about
			// 8% of the gap each frame.
			transform.position=Vector3.Lerp(transform.position, ResetTarget.position,Time.deltaTime * smooth);
		}
		
		// Forward motion continues even while the position is pulled toward the target.
		transform.position -= Vector3.forward * Time.deltaTime *WomenSpeed;
		
		
		if(RandomOn==false)
		{
			RandomOn=true;
			StartCoroutine(RandomOnF());			
		}
		
		// Value 0 moves along the local left axis and value 1 along the local right axis, at 0.2
		// units per second, only inside the x band of ±0.1. Value 2, or StopSideMove, falls
		// through to the run clip.
		if((MoveSideRamdom==0)&&(StopSideMove==false))
		{
			if(transform.position.x<=0.1f)
			{
				if(transform.position.x>=(-0.1f))
				{
					transform.Translate(Vector3.left*Time.deltaTime*0.2f);
					
					animation.CrossFade("Women_Right");
				}
			}
		}
		else if((MoveSideRamdom==1)&&(StopSideMove==false))
		{
			if(transform.position.x<=0.1f)
			{
				if(transform.position.x>=(-0.1f))
				{
					transform.Translate(Vector3.right*Time.deltaTime*0.2f);
					
					animation.CrossFade("Women_Left");		
				}
			}
		}
		else
		{		
			animation.CrossFade("Women_Run");		
		}
		
		
		
		// Clamps x just inside ±0.1, so the band checks above keep passing on the next frame.
		if(transform.position.x>=0.1f)
		{
			var position = transform.position;
			position.x = 0.0999f;
			transform.position = position;
		}
		else if(transform.position.x<=-0.1f)
		{			
			var position=transform.position;
			position.x=-0.0999f;
			transform.position=position;
		}
	}
	
	public virtual  IEnumerator RandomOnF () 
	{
		// Gives 0, 1 or 2: left, right or run.
		MoveSideRamdom=Random.Range(0,3);		
		yield return new WaitForSeconds(1);		
		RandomOn=false;
	}
	
	/// <summary>
	/// Plays UI02 and then UI03 half a second apart, sets StopSideMove, and releases AniStart 2
	/// seconds after starting.
	/// </summary>
	public virtual  IEnumerator UI01F()
	{
		animation.Play("UI02");	
		yield return new WaitForSeconds(0.5f);
		animation.Play("UI03");
		yield return new WaitForSeconds(0.5f);		
		StopSideMove=true;		
		yield return new WaitForSeconds(1);		
		AniStart=false;		
	}
	
	/// <summary>
	/// Plays UI04 and then UI05 half a second apart, sets StopSideMove, and releases AniStart 2
	/// seconds after starting.
	/// </summary>
	public virtual  IEnumerator UI02F()
	{
		animation.Play("UI04");	
		yield return new WaitForSeconds(0.5f);
		animation.Play("UI05");
		yield return new WaitForSeconds(0.5f);
		StopSideMove=true;	
		yield return new WaitForSeconds(1);		
		AniStart=false;		
	}
	
	/// <summary>
	/// Plays UI06, then after half a second returns to UI01 and resumes side drift; it releases
	/// AniStart 1.5 seconds after starting.
	/// </summary>
	public virtual  IEnumerator UI03F()
	{
		animation.Play("UI06");	
		yield return new WaitForSeconds(0.5f);		
		animation.Play("UI01");
		StopSideMove=false;		
		yield return new WaitForSeconds(1);		
		AniStart=false;		
	}
	
	/// <summary>
	/// Movement clips loop on layer -1 beneath the UI clips, and each UI clip plays once.
	/// </summary>
	public virtual void Main () 
	{
		animation.wrapMode=WrapMode.Loop;  				
		
		animation["Women_Run"].layer=-1;		
		animation["Women_Left"].layer=-1;	
		animation["Women_Right"].layer=-1;		
		
		
		animation["UI01"].wrapMode=WrapMode.Once;  		
		animation["UI02"].wrapMode=WrapMode.Once;  		
        animation["UI03"].wrapMode=WrapMode.Once; 		
		animation["UI04"].wrapMode=WrapMode.Once;  		
		animation["UI05"].wrapMode=WrapMode.Once;  		
		animation["UI06"].wrapMode=WrapMode.Once;  				
		
		animation.Stop();		
	}
}
