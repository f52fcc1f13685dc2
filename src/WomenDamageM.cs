/*
 * Shows a saved damage state. Start reads WomenDamage and shows texture 01 for 0 or texture 02 for
 * any other value. When the static WomenDamageOn is set while the state is 0, DamageF waits 3
 * seconds, switches to texture 02 and saves 1.
 */
using UnityEngine;
using System.Collections;

public class WomenDamageM : MonoBehaviour 
{
	public int WomenDamage;
	public static bool WomenDamageOn=false;	
		
	public Texture2D WomenTexture01;
	public Texture2D WomenTexture02;		
	
	public virtual  IEnumerator DamageF() 
	{
		yield return new WaitForSeconds(3);
				
		renderer.material.mainTexture=WomenTexture02;			
		
		PlayerPrefs.SetInt("WomenDamage",1);
	}
	
	
	public virtual void Start()
	{
		WomenDamageOn=false;
		
		// GetInt returns 0 for a missing key, so a first run starts undamaged.
		WomenDamage=PlayerPrefs.GetInt("WomenDamage");					
	
		
		if(WomenDamage==0)
		{
			renderer.material.mainTexture=WomenTexture01;
		}
		else
		{
			renderer.material.mainTexture=WomenTexture02;
		}		
	}
	
	public virtual void Update () 
	{
		// Clearing the flag starts only one coroutine per request. DamageF does not update this
		// field, so the else branch applies only when 1 was read at Start.
		if(WomenDamageOn&&(WomenDamage==0))
		{
			WomenDamageOn=false;
			StartCoroutine(DamageF());			
		}
		else if(WomenDamage==1)
		{
			renderer.material.mainTexture=WomenTexture02;
		}
	}
	
	public virtual void Main () {}
}
