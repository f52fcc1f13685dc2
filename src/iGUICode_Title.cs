/*
 * Each frame, picks a touch-prompt texture by elapsed time from the Korean or English sequence. A
 * click stores FirstStopSmoking as 1 in PlayerPrefs, waits half a second and loads the Manual
 * scene.
 */
using UnityEngine;
using System.Collections;
using iGUI;

[System.Serializable]
public class iGUICode_Title : MonoBehaviour {
    [System.NonSerialized]
    static iGUICode_Title instance;
    [HideInInspector]
    public iGUIImage image1;
    [HideInInspector]
    public iGUIImage Title;
    [HideInInspector]
    public iGUIRoot root1;
    [HideInInspector]
    public iGUIImage Touch;
    public Texture2D[] frames;
    public Texture2D[] framesKor;
    public float framesPerSecond = 10;
    
    public virtual void  Awake (){
        instance = this;
    }
    
    public static iGUICode_Title getInstance (){
        return instance;
    }
    
    public virtual void  Update (){
        int index = (int)(Time.time * framesPerSecond);

        // Both sequences wrap by frames.Length, so framesKor needs at least as many textures as
        // frames.
        index = index % frames.Length;
		if(Intro.LanguageKor == true)
        	Touch.image = framesKor[index];
		else
			Touch.image = frames[index];

    }
    
    public virtual IEnumerator  Title_Click (iGUIImage caller){
		PlayerPrefs.SetInt("FirstStopSmoking",1);
			yield return new WaitForSeconds(0.5f);
        	Application.LoadLevel("Manual");
    }
    
    public virtual void  Main (){}
}
