/*
 * Runs the upgrade screen: it picks Korean or English images, reveals the info panel and then the
 * Pay and Restore buttons on a timed sequence, and sends purchase or restore requests to
 * AndroidPurchases. Results do not come back through those calls. Instead, Update polls static
 * flags on UnityGameObjectReceiver every frame and starts ProVersionOnF, RestoreOnF or
 * RestoreNullF, with ProVersionOn and ReStores latching each one. Both success paths store
 * ProVersion 1 in PlayerPrefs and Intro, raise the licence and sound flags, then set
 * BuySmokerDead. Nine debug labels mirror the receiver's billing state each frame.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using iTweeniGUI;
using iGUI;

public class iGUICode_Buy : MonoBehaviour
{
	/// <summary>
	/// Set in Awake so other scripts can reach the screen through getInstance; it stays null until
	/// Awake has run.
	/// </summary>
	static	iGUICode_Buy		instance;
	
	[HideInInspector]	public	iGUILabel		Debug01;
	[HideInInspector]	public	iGUILabel		Debug02;
	[HideInInspector]	public	iGUILabel		Debug03;
	[HideInInspector]	public	iGUILabel		Debug04;
	[HideInInspector]	public	iGUILabel		Debug05;
	[HideInInspector]	public	iGUILabel		Debug06;
	[HideInInspector]	public	iGUILabel		Debug07;
	[HideInInspector]	public	iGUILabel		Debug08;
	[HideInInspector]	public	iGUILabel		Debug09;
	[HideInInspector]	public	iGUIImage		Exit;
	[HideInInspector]	public	iGUIRoot		root1;
	
	[HideInInspector]	public	iGUIImage		BuyInfo;
				public	Texture2D		BuyInfoImgKor;
				public	Texture2D		BuyInfoImgEng;
	
	[HideInInspector]	public	iGUIImage		PaySuccessImg;
				public	Texture2D		PaySuccessImgKor;
				public	Texture2D		PaySuccessImgEng;
			
	[HideInInspector]	public	iGUIImage		Pay;
				public	Texture2D		PayButtonKor;
				public	Texture2D		PayButtonEng;
			
	[HideInInspector]	public	iGUIImage		Restore;
				public	Texture2D		RestoreButtonKor;
				public	Texture2D		RestoreButtonEng;
			
	[HideInInspector]	public	iGUIImage		RestoreOK;
				public	Texture2D		RestoreOKImgKor;				
				public	Texture2D		RestoreOKImgEng;				
			
	[HideInInspector]	public	iGUIImage		RestoreNone;
				public	Texture2D		RestoreNoneImgKor;				
				public	Texture2D		RestoreNoneImgEng;				
	
	/// <summary>
	/// Latch for the purchase result. Update starts ProVersionOnF only while this is false and sets
	/// it first, so a receiver flag that stays true does not restart the sequence every frame.
	/// </summary>
	[NonSerialized]	static	public	bool	ProVersionOn;
	/// <summary>
	/// Cleared in Start and set true by both success coroutines after the licence and sound flags,
	/// just before the result image appears.
	/// </summary>
	[NonSerialized]	static	public	bool	BuySmokerDead;
						/// <summary>
						/// Same latch for restores; RestoreNullF clears it again at its end, so a
						/// later set flag can start a new run.
						/// </summary>
						public	bool	ReStores;
	
	public void Awake()
	{
		instance = this;
	}

	public static iGUICode_Buy getInstance()
	{
		return instance;
	}
	
	/// <summary>
	/// Resets the in-memory state on every load of the scene, including Intro.ProVersion to 0, and
	/// hides all panels during the 3-second wait. Pay and Restore become usable about 4.1 seconds
	/// in (3 + 0.1 + 1).
	/// </summary>
	public IEnumerator Start()
	{	
		bool Hangugeo = true;
		Time.timeScale = 1.0f;
		ReStores = false;
		RestoreOK.enabled = false;
		RestoreNone.enabled = false;
		
		BuySmokerDead = false;
		Intro.ProVersion = 0;	
		BuyInfo.enabled = false;
		Pay.enabled = false;
		Restore.enabled = false;
		
		// LanguageKor is a bool, so exactly one of the two branches runs and every texture is
		// assigned.
		if( Intro.LanguageKor == Hangugeo )
		{
			BuyInfo.	image = BuyInfoImgKor;
			Pay.		image = PayButtonKor;
			Restore.	image = RestoreButtonKor;
			PaySuccessImg.	image = PaySuccessImgKor;
			RestoreOK.	image = RestoreOKImgKor;
			RestoreNone.	image = RestoreNoneImgKor;
		}else if(	Intro.LanguageKor == false )
		{
			BuyInfo.	image = BuyInfoImgEng;
			Pay.		image = PayButtonEng;
			Restore.	image = RestoreButtonEng;
			PaySuccessImg.	image = PaySuccessImgEng;
			RestoreOK.	image = RestoreOKImgEng;
			RestoreNone.	image = RestoreNoneImgEng;
		}
		
		ProVersionOn = false;
		PaySuccessImg.enabled = false;
		yield return new WaitForSeconds (3);
		
		Intro.	ButtonSoundOn = true;
		BuyInfo.	enabled = true;
		// Scaling to 0.8 and back to 1.0 over 0.1 seconds each gives a short pop; every button and
		// result image in this file uses the same pattern.
		BuyInfo.	scaleTo( new Vector2(0.8f,0.8f) , 0 , 0.1f , EaseType.linear );
		yield return new WaitForSeconds (0.1f);
		BuyInfo.	scaleTo( new Vector2(1.0f,1.0f) , 0 , 0.1f , EaseType.linear );
		
		yield return new WaitForSeconds (1);
		Pay.		enabled = true;
		Restore.	enabled = true;
	}
	
	public void OnDestroy()
	{
		// Billing is stopped whenever this object is destroyed, including when Exit_Click loads
		// another scene.
		AndroidPurchases.StopInAppBilling();
	}
	
	public void Update ()
	{
		bool	a = true;
		
		if( UnityGameObjectReceiver.PaymentStart == a && ProVersionOn == false )
		{
			ProVersionOn = true;			
			StartCoroutine(ProVersionOnF());
		}
		
		// The else-if means a frame with both restore flags set runs only the success path.
		if( UnityGameObjectReceiver.RestoreOk == a && ReStores == false )
		{
			ReStores = true;		
			StartCoroutine(RestoreOnF());
		}else if(  UnityGameObjectReceiver.RestoreNull == a && ReStores == false )
		{
			ReStores = true;		
			StartCoroutine(RestoreNullF());
		}
		
		Debug01.label.text = "OnBilling : "+UnityGameObjectReceiver.OnBillingDebug;
		Debug02.label.text = "OnPurchaseState : "+UnityGameObjectReceiver.OnPurchaseStateDebug;
		Debug03.label.text = "OnRequestPurchase : "+UnityGameObjectReceiver.OnRequestPurchaseDebug;
		Debug04.label.text = "OnRestore : "+UnityGameObjectReceiver.OnRestoreDebug;
		Debug05.label.text = "OnPurchaseResponse : "+UnityGameObjectReceiver.OnPurchaseResponseDebug;
		Debug06.label.text = "OnError : "+UnityGameObjectReceiver.OnErrorDebug;
		Debug07.label.text = "BillingLog : "+UnityGameObjectReceiver.BillingLogDebug;
		Debug08.label.text = "RestorOK : "+UnityGameObjectReceiver.RestoreOk;
		Debug09.label.text = "RestorNull : "+UnityGameObjectReceiver.RestoreNull;
	}
	
	public IEnumerator RestoreOnF ()
	{
		Pay.	enabled = false;
		Restore.enabled = false;
		BuyInfo.enabled = false;
			
		// The PlayerPrefs key keeps the upgrade across launches, while Intro.ProVersion covers the
		// running session.
		PlayerPrefs.SetInt("ProVersion", 1);
		Intro.ProVersion = 1;
		
		Ch_Licence.	BuyOnCh = true;
		BuySuccessSound.BuySucessSound = true;
		
		yield return new WaitForSeconds (2);
		BuySmokerDead = true;
		
		yield return new WaitForSeconds (0.5f);
		RestoreOK.	enabled = true;
		RestoreOK.	scaleTo( new Vector2(0.8f,0.8f) , 0 , 0.1f , EaseType.linear );
		yield return new WaitForSeconds (0.1f);
		RestoreOK.	scaleTo( new Vector2(1.0f,1.0f) , 0 , 0.1f , EaseType.linear );
		
		yield return new WaitForSeconds (0.5f);
	}
	
	public IEnumerator RestoreNullF ()
	{
		BuyInfo.	enabled = false;
		RestoreNone.enabled = false;
		yield return new WaitForSeconds (1);
		
		RestoreNone.enabled = true;
		RestoreNone.scaleTo( new Vector2(0.8f,0.8f) , 0 , 0.1f , EaseType.linear );
		yield return new WaitForSeconds (0.1f);
		RestoreNone.scaleTo( new Vector2(1.0f,1.0f) , 0 , 0.1f , EaseType.linear );
	
		yield return new WaitForSeconds (0.5f);
		yield return new WaitForSeconds (1);
		
		// After an empty restore, Restore stays hidden while Pay comes back, so purchase is the
		// only option left.
		Restore.enabled = false;
		ReStores = false;
		Pay.	enabled = true;
	}
	
	public IEnumerator Pay_Click(iGUIImage caller)
	{
		RestoreNone.enabled = false;
		Intro.	ButtonSoundOn2 = true;
		Pay.	scaleTo( new Vector2(0.8f,0.8f) , 0 , 0.1f , EaseType.linear );
		yield return new WaitForSeconds (0.1f);
		Pay.	scaleTo( new Vector2(1.0f,1.0f) , 0 , 0.1f , EaseType.linear );
		yield return new WaitForSeconds (0.5f);
		
		// Buttons are hidden only after the 0.6-second animation, then the request is sent; the
		// outcome arrives later through the receiver flags polled in Update.
		Pay.	enabled = false;
		Restore.	enabled = false;
		AndroidPurchases.PurchaseItem("pro100");
		
	}
	
	
	public IEnumerator Restore_Click(iGUIImage caller)
	{
		RestoreNone.enabled = false;
		Intro.	ButtonSoundOn2 = true;
		Restore.	scaleTo( new Vector2(0.8f,0.8f) , 0 , 0.1f , EaseType.linear );
		yield return new WaitForSeconds (0.1f);
		Restore.	scaleTo( new Vector2(1.0f,1.0f) , 0 , 0.1f , EaseType.linear );
		yield return new WaitForSeconds (0.5f);
		
		Restore.	enabled = false;
		// The reply shows up as RestoreOk or RestoreNull on the receiver and is handled in Update.
		AndroidPurchases.RestoreTransactions();
		
	}
	
	
	public IEnumerator ProVersionOnF ()
	{
		RestoreNone.enabled = false;
		Pay.	enabled = false;
		Restore.	enabled = false;
		BuyInfo.	enabled = false;
	
		Intro.ProVersion = 1;
		PlayerPrefs.SetInt("ProVersion", 1);
		// Success timeline: 1.5 s, then the licence and sound flags, 2 s more, then BuySmokerDead
		// and the success image.
		yield return new WaitForSeconds (1.5f);
		
		Ch_Licence.	BuyOnCh = true;
		BuySuccessSound.BuySucessSound = true;
		yield return new WaitForSeconds (2);
		BuySmokerDead = true;
		
		PaySuccessImg.	enabled = true;
		PaySuccessImg.	scaleTo( new Vector2(0.8f,0.8f) , 0 , 0.1f , EaseType.linear );
		yield return new WaitForSeconds (0.1f);
		PaySuccessImg.	scaleTo( new Vector2(1.0f,1.0f) , 0 , 0.1f , EaseType.linear );
		
		yield return new WaitForSeconds (0.5f);
	}
	
	public IEnumerator Exit_Click(iGUIImage caller)
	{
		Intro.	ButtonSoundOn2 = true;
		Exit.	scaleTo( new Vector2(0.8f,0.8f) , 0 , 0.1f , EaseType.linear );
		yield return new WaitForSeconds (0.1f);
		Exit.	scaleTo( new Vector2(1.0f,1.0f) , 0 , 0.1f , EaseType.linear );
		yield return new WaitForSeconds (0.5f);
					
		Application.LoadLevel("Setting");
	}
	
	public void Main() {}
}
