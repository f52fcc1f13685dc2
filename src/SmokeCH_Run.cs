/*
 * Plays a looping run animation for a character. Start picks one of two run sets, and Update
 * cross-fades to one of three clips in that set. A coroutine picks a new clip every 5 to 9
 * seconds. RandomAni is shared between Update and the coroutine so that only one timer runs at a
 * time.
 */
using UnityEngine;
using System.Collections;

public class SmokeCH_Run : MonoBehaviour 
{
	
	
	public int RandomRun;
	public bool RandomAni;	
	public int RandomAniNum;
	
	/// <summary>
	/// Picks the clip index (0, 1 or 2), waits, then clears RandomAni so that Update starts the
	/// next pick.
	/// </summary>
	public virtual  IEnumerator RandomAniF() 
	{
		RandomAniNum=Random.Range(0,3);
		
		// The integer overload excludes its maximum, so the wait is a whole number of seconds from
		// 5 to 9.
		var RandomTime=Random.Range(5,10);		
		yield return new WaitForSeconds (RandomTime);
		
		RandomAni=false;
	}
	
	
	
	public virtual void Start()
	{
		// Gives 0 or 1, which selects the first or the second run set.
		RandomRun=Random.Range(0,2);
	}
	
	public virtual void Update () 
	{
		// The flag is set before the coroutine starts, so the following frames do not stack more
		// timers.
		if(RandomAni==false)
		{
			RandomAni=true;			
			StartCoroutine(RandomAniF());			
		}
		
		
		
		if(RandomRun==0)
		{		
			if(RandomAniNum==0)
			{
				animation.CrossFade("SmokeCH_Run");				
			}
			else if(RandomAniNum==1)
			{
				animation.CrossFade("SmokeCH_Run1ev1");
			}
			else if(RandomAniNum==2)
			{
				animation.CrossFade("SmokeCH_Run1ev2");
			}			
		}		
		else
		{			
			if(RandomAniNum==0)
			{
				animation.CrossFade("SmokeCH_Run2");
			}
			else if(RandomAniNum==1)
			{
				animation.CrossFade("SmokeCH_Run2ev1");
			}
			else if(RandomAniNum==2)
			{
				animation.CrossFade("SmokeCH_Run2ev2");
			}			
		}		
	}
	/// <summary>
	/// Loops every clip, puts the two base run clips on layer -1 so the other clips take
	/// precedence, and stops playback.
	/// </summary>
	public virtual void Main () 
	{
		animation.wrapMode=WrapMode.Loop;
		
		animation["SmokeCH_Run"].layer=-1;
		animation["SmokeCH_Run1ev1"].wrapMode=WrapMode.Loop;
		animation["SmokeCH_Run1ev2"].wrapMode=WrapMode.Loop;
		
		animation["SmokeCH_Run2"].layer=-1;
		animation["SmokeCH_Run2ev1"].wrapMode=WrapMode.Loop;
		animation["SmokeCH_Run2ev2"].wrapMode=WrapMode.Loop;
		
		animation.Stop();
	}
}
