/*
 * Shows SmokeCHImg2 every frame while the static SmokeShotMaterial flag is set, and SmokeCHImg1
 * otherwise. Start clears the flag, and because the flag is static it drives every instance at
 * once.
 */
using UnityEngine;

[System.Serializable]
public class SmokeCHShotMaterial : MonoBehaviour {
	
	[System.NonSerialized]
	public static bool SmokeShotMaterial=false;
	
	
	public Texture2D SmokeCHImg1;
	public Texture2D SmokeCHImg2;
	
	// Use this for initialization
	public virtual void Start () {
	
		SmokeShotMaterial=false;
		renderer.material.mainTexture=SmokeCHImg1;
		
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if(SmokeShotMaterial){
		renderer.material.mainTexture=SmokeCHImg2;
		}else{
		renderer.material.mainTexture=SmokeCHImg1;
		}
	}
	
	public virtual void Main () {}
}
