using UnityEngine;

[System.Serializable]
public class SetGun : MonoBehaviour {

	// Update is called once per frame
	public virtual void Update () {
		// The gun shows only when Intro.BGStyle is nonzero.
		if(Intro.BGStyle==0){
		renderer.enabled=false;
		}else{
		renderer.enabled=true;
		}
	}
	
	
	public virtual void Main () {}
}
