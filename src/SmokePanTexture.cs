/*
 * Once at start, shows the Korean texture when Intro.LanguageKor is true and the English texture
 * otherwise.
 */
using UnityEngine;

public class SmokePanTexture : MonoBehaviour 
{
	
	public Texture2D ImgEng;
	public Texture2D ImgKor;			
			
	public virtual void Start()
	{
		if(Intro.LanguageKor)
		{			
			renderer.material.mainTexture=ImgKor;
		}
		else
		{			
			renderer.material.mainTexture=ImgEng;				
		}
	}

	public virtual void Update () 
	{
	}
	public virtual void Main () {}
}
