/*
 * Steps through four manual pages in Korean or English, then leaves for the Setting scene. Start
 * shows page one after a one-second pause. Each Manual_Click advances ManualCount and swaps in the
 * next page, giving it a short pop by scaling it to 0.8 and back to 1. ManualCount is the state
 * Start and the click handler share.
 */
using UnityEngine;
using System.Collections;
using iGUI;

[System.Serializable]
public class iGUICode_manual : MonoBehaviour {
    [System.NonSerialized]
    static iGUICode_manual instance;
    [HideInInspector]
    public iGUIRoot root1;
    [HideInInspector]
    public iGUIImage Manual;
    public Texture2D Manual01ImgEng;
    public Texture2D Manual02ImgEng;
    public Texture2D Manual03ImgEng;
    public Texture2D Manual04ImgEng;

	
	public Texture2D Manual01ImgKor;
	public Texture2D Manual02ImgKor;
	public Texture2D Manual03ImgKor;
	public Texture2D Manual04ImgKor;

	

    /// <summary>
    /// Index of the page on show, from 0 for page one to 3 for page four; Start resets it to 0.
    /// </summary>
    public int ManualCount;
    
    public virtual void  Awake (){
        instance = this;
    }
    
    public static iGUICode_manual getInstance (){
        return instance;
    }
    
    public virtual IEnumerator  Start (){
        ManualCount = 0;
        // The image stays hidden through the one-second wait, so page one appears only after it.
        Manual.enabled = false;
		if(Intro.LanguageKor ==true)
        	Manual.image = Manual01ImgKor;
		else
			Manual.image = Manual01ImgEng;
       
        yield return new WaitForSeconds(1);
        Manual.enabled = true;

        // Shrinking to 0.8 and, 0.1 s later, growing back to 1 makes the page pop in.
        Manual.scaleTo(new Vector2(0.8f,0.8f), 0, 0.1f, iTweeniGUI.EaseType.linear);
        yield return new WaitForSeconds(0.1f);
        Manual.scaleTo(new Vector2(1,1), 0, 0.1f, iTweeniGUI.EaseType.linear);

    }
    
    public virtual IEnumerator  Manual_Click (iGUIImage caller){
        // Hiding first keeps the page swap below out of view; a ManualCount outside 0 to 3 leaves
        // the image hidden.
        Manual.enabled = false;

        // Clicks move 0 to 1, 1 to 2 and 2 to 3, showing pages two, three and four; a fourth
        // click, with ManualCount at 3, loads Setting instead.
        if(ManualCount == 0) {
            ManualCount = 1;
			if(Intro.LanguageKor ==true)
				Manual.image = Manual02ImgKor;
			else
				Manual.image = Manual02ImgEng;

            Manual.enabled = true;

            Manual.scaleTo(new Vector2(0.8f,0.8f), 0, 0.1f, iTweeniGUI.EaseType.linear);
            yield return new WaitForSeconds(0.1f);
            Manual.scaleTo(new Vector2(1,1), 0, 0.1f, iTweeniGUI.EaseType.linear);
        }

        else if(ManualCount == 1) {
            ManualCount = 2;
			if(Intro.LanguageKor ==true)
				Manual.image = Manual03ImgKor;
			else
				Manual.image = Manual03ImgEng;
            Manual.enabled = true;
            Manual.scaleTo(new Vector2(0.8f,0.8f), 0, 0.1f, iTweeniGUI.EaseType.linear);
            yield return new WaitForSeconds(0.1f);
            Manual.scaleTo(new Vector2(1,1), 0, 0.1f, iTweeniGUI.EaseType.linear);
   
        }

        else if(ManualCount == 2) {
            ManualCount = 3;

			if(Intro.LanguageKor ==true)
				Manual.image = Manual04ImgKor;
			else
				Manual.image = Manual04ImgEng;

            Manual.enabled = true;
            Manual.scaleTo(new Vector2(0.8f,0.8f), 0, 0.1f, iTweeniGUI.EaseType.linear);
            yield return new WaitForSeconds(0.1f);
            Manual.scaleTo(new Vector2(1,1), 0, 0.1f, iTweeniGUI.EaseType.linear);
        }
        else if(ManualCount == 3) Application.LoadLevel ("Setting");
    }
    
    public virtual void  Main (){}
}
