using UnityEngine;

[System.Serializable]
public class SetSticks : MonoBehaviour {

	// Use this for initialization
	public virtual void Start () {
		// Visible only while Intro.SmokeStopStart is 0. This is checked once, at start.
		if(Intro.SmokeStopStart==0){
		renderer.enabled=true;
		}else{
		renderer.enabled=false;
		}
	}
	
	// Update is called once per frame
	public virtual void Update () {
	

	}
	
	
	public virtual void Main () {}
}
