/*
 * Cycles the Touch texture, at three frames per second by default, from frames for Korean and
 * framesEng otherwise. Either click handler opens the Buy scene.
 */
using UnityEngine;
using System.Collections;
using iGUI;

[System.Serializable]
public class iGUICode__LiteShot : MonoBehaviour {
    [System.NonSerialized]
    static iGUICode__LiteShot instance;
    [HideInInspector]
    public iGUIImage image1;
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
    
    public static iGUICode__LiteShot getInstance (){
        return instance;
    }
    
    public virtual void  Update (){

        // At 3 frames per second and Time.time 5.2 s the index is 15; with 4 frames it wraps to 15
        // % 4 = 3.
        int index = (int)(Time.time * framesPerSecond);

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
    /// The half-second delay applies only to this handler; BuyPro_Click loads Buy at once.
    /// </summary>
    public virtual  IEnumerator Touch_Click (iGUIImage caller){
      yield return new WaitForSeconds(0.5f);
        Application.LoadLevel("Buy");
    }
    
    public virtual void  Main (){}
}
