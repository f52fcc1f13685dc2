/*
 * Chooses the character's texture every frame. Outside iGUICode_Attack.GameMode it shows FireImg
 * while SmokeCH_Hit.HitFirst is true and MainImg otherwise. In GameMode, damage bands on
 * iGUICode_Attack.AttackNum decide the texture.
 */
using UnityEngine;

[System.Serializable]
public class SmokeCH_HitMaterial : MonoBehaviour {

	public Texture2D MainImg;
	public Texture2D FireImg;

	public Texture2D DamageImg01;		
	public Texture2D DamageImg02;		
	public Texture2D DamageImg03;		
	public Texture2D DamageImg04;		
	public Texture2D DamageImg05;		
	
	// Use this for initialization
	public virtual void Start () {
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if(SmokeCH_Hit.HitFirst && !iGUICode_Attack.GameMode){
		renderer.material.mainTexture=FireImg;
		}else{
		renderer.material.mainTexture=MainImg;
		}
		
		var AttackNum=iGUICode_Attack.AttackNum;
		if(iGUICode_Attack.GameMode){
		
		// The bands cover every integer: 10 and below keeps MainImg, 11 to 20 shows DamageImg01,
		// 21 to 40 shows DamageImg02, and so on up to DamageImg05 for 81 and above. For example,
		// an AttackNum of 35 shows DamageImg02.
		if(AttackNum<=10){
		renderer.material.mainTexture=MainImg;		
		}else if (AttackNum>=11 && AttackNum<=20){
		renderer.material.mainTexture=DamageImg01;		
		}else if (AttackNum>=21 && AttackNum<=40){
		renderer.material.mainTexture=DamageImg02;		
		}else if (AttackNum>=41 && AttackNum<=60){
		renderer.material.mainTexture=DamageImg03;		
		}else if (AttackNum>=61 && AttackNum<=80){
		renderer.material.mainTexture=DamageImg04;		
		}else if (AttackNum>=81){
		renderer.material.mainTexture=DamageImg05;		
		}
		
		
		}
	}
	
	public virtual void Main () {}
}
