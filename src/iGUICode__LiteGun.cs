/*
 * Cycles the Touch texture by elapsed time, taking frames for Korean and framesEng otherwise. Both
 * click handlers lead to the Buy scene.
 */
using UnityEngine;
using System.Collections;
using iGUI;

[System.Serializable]
public class iGUICode__LiteGun : MonoBehaviour {
    [System.NonSerialized]
    static iGUICode__LiteGun instance;
    [HideInInspector]
    public iGUIRoot root1;
    [HideInInspector]
    public iGUIImage Touch;
    public Texture2D[] frames;
    public Texture2D[] framesEng;
    public int framesPerSecond = 3;
    
    public virtual void  Awake (){
        instance = this;
    }
    
    public static iGUICode__LiteGun getInstance (){
        return instance;
    }
    
    public virtual void  Update (){
        int index = (int)(Time.time * framesPerSecond);

        // Wrapping uses frames.Length, so framesEng must be at least as long as frames.
        index = index % frames.Length;
		if(Intro.LanguageKor == true)
        	Touch.image = frames[index];
		else
			Touch.image = framesEng[index];
    }
    
    public virtual void  BuyPro_Click (iGUIImage caller){
    Application.LoadLevel("Buy");
    }
    
    /// <summary>
    /// Unlike BuyPro_Click, this handler waits half a second before loading Buy.
    /// </summary>
    public virtual IEnumerator  Touch_Click (iGUIImage caller){
       yield return new WaitForSeconds(0.5f);
        Application.LoadLevel("Buy");
    }
    
    public virtual void  Main (){}
}
