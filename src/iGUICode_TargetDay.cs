/*
 * Shows one target image, chosen by the first of seven Intro.TargetDay flags that still equals 1,
 * in Korean or English. It also animates two image sequences every frame. Start runs once: it sets
 * that flag to 2 in Intro and in PlayerPrefs, then gives Target the matching texture. Update
 * cycles TagetImg through frames and Cong through Conframes by elapsed time, and a touch loads the
 * Setting scene.
 */
using UnityEngine;
using iGUI;

[System.Serializable]
public class iGUICode_TargetDay : MonoBehaviour {
    [System.NonSerialized]
    static iGUICode_TargetDay instance;
    [HideInInspector]
    public iGUIImage Touch;
    [HideInInspector]
    public iGUIImage Cong;
    [HideInInspector]
    public iGUIImage Target;
    [HideInInspector]
    public iGUIImage TagetImg;
    [HideInInspector]
    public iGUIRoot root1;
    public Texture2D TargetDay01Img;
    public Texture2D TargetDay02Img;
    public Texture2D TargetDay03Img;
    public Texture2D TargetDay04Img;
    public Texture2D TargetDay05Img;
    public Texture2D TargetDay06Img;
    public Texture2D TargetDay07Img;

    public Texture2D TargetDay01ImgEng;
    public Texture2D TargetDay02ImgEng;
    public Texture2D TargetDay03ImgEng;
    public Texture2D TargetDay04ImgEng;
    public Texture2D TargetDay05ImgEng;
    public Texture2D TargetDay06ImgEng;
    public Texture2D TargetDay07ImgEng;



    public Texture2D[] frames;
    public Texture2D[] Conframes;
    public float framesPerSecond = 10;
    public float framesPerSecond2 = 10;


    public virtual void  Awake (){
        instance = this;
    }
    
    public static iGUICode_TargetDay getInstance (){
        return instance;
    }
    
    public virtual void  Start (){

		// The else-if chain handles at most one flag per Start, checked from TargetDay01 upward,
		// and stores 2 under the same PlayerPrefs key as the field; if no flag equals 1, Target
		// keeps its current image.
		if(Intro.TargetDay01 == 1){
			Intro.TargetDay01 = 2;
			 PlayerPrefs.SetInt("TargetDay01", 2);
			if(Intro.LanguageKor ==true)
	    		Target.image = TargetDay01Img;
			else
				Target.image = TargetDay01ImgEng;
		}
		else if(Intro.TargetDay02 == 1){
			Intro.TargetDay02 = 2;
			PlayerPrefs.SetInt("TargetDay02", 2);
			if(Intro.LanguageKor ==true)
		     	Target.image = TargetDay02Img;
			else
				Target.image = TargetDay02ImgEng;
		}
		else if(Intro.TargetDay03 == 1){
			Intro.TargetDay03 = 2;
			PlayerPrefs.SetInt("TargetDay03", 2);
			if(Intro.LanguageKor ==true)
		     	Target.image = TargetDay03Img;
			else
				Target.image = TargetDay03ImgEng;
		}
		else if(Intro.TargetDay04 == 1){
			Intro.TargetDay04 = 2;
			PlayerPrefs.SetInt("TargetDay04", 2);
			if(Intro.LanguageKor ==true)
		     	Target.image = TargetDay04Img;
			else
				Target.image = TargetDay04ImgEng;
		}
		else if(Intro.TargetDay05 == 1){
			Intro.TargetDay05 = 2;
			PlayerPrefs.SetInt("TargetDay05", 2);
			if(Intro.LanguageKor ==true)
		     	Target.image = TargetDay05Img;
			else
				Target.image = TargetDay05ImgEng;
		}
		else if(Intro.TargetDay06 == 1){
			Intro.TargetDay06 = 2;
			PlayerPrefs.SetInt("TargetDay06", 2);
			if(Intro.LanguageKor ==true)
		     	Target.image = TargetDay06Img;
			else
				Target.image = TargetDay06ImgEng;
		}
		else if(Intro.TargetDay07 == 1){
			Intro.TargetDay07 = 2;
			PlayerPrefs.SetInt("TargetDay07", 2);
			if(Intro.LanguageKor ==true)
		     	Target.image = TargetDay07Img;
			else
				Target.image = TargetDay07ImgEng;
		}

    }
    
    public virtual void  Update (){
        // The index grows with Time.time and wraps by the array length: at 10 frames per second,
        // 2.35 s and 8 frames it is 23 % 8 = 7. Each array must hold at least one texture, or the
        // modulo divides by zero.
        int index = (int)(Time.time * framesPerSecond);
        index = index % frames.Length;
        TagetImg.image = frames[index];

        // Conframes has its own rate, framesPerSecond2, so the two sequences can play at different
        // speeds.
        int conIndex = (int)(Time.time * framesPerSecond2);
        conIndex = conIndex % Conframes.Length;
        Cong.image = Conframes[conIndex];


    }
    
    /// <summary>
    /// Loads Setting at once, with no delay.
    /// </summary>
    public virtual void  Touch_Click (iGUIImage caller){
     Application.LoadLevel("Setting");
    }
    
    public virtual void  Main (){}
}
