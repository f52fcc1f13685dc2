using UnityEngine;

public class Ch_Licence : MonoBehaviour 
{
	public static bool BuyOnCh=false;
	
	public virtual void Start()
	{
		BuyOnCh=false;		
	}
	
	public virtual void Update () 
	{		
		// Raised once a purchase or a restore goes through; the character plays its clip once.
		if(BuyOnCh)
		{
			BuyOnCh=false;
			animation.Play("Ch_Licence_Buy");
		}
	}
	public virtual void Main () 
	{
		animation.wrapMode=WrapMode.Once;
		animation.Stop();
	}
}
