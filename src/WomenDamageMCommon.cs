/*
 * At start, reads the saved WomenDamage (0 when the key is missing) and shows texture 01 for 0, or
 * texture 02 for any other value.
 */
using UnityEngine;

public class WomenDamageMCommon : MonoBehaviour 
{
	public int WomenDamage;
	
	public Texture2D WomenTexture01;
	public Texture2D WomenTexture02;
		
	
	public virtual void Start()
	{	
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
		
	public virtual void Main () {}
}
