using UnityEngine;

[System.Serializable]
public class SetStickSmok : MonoBehaviour {

	// Use this for initialization
	public virtual void Start () {
		// Smoke plays only while Intro.SmokeStopStart is 0. This is checked once, at start.
		if(Intro.SmokeStopStart==0){
		particleSystem.Play();
		}else{
		particleSystem.Stop();
		}
	}
	
	// Update is called once per frame
	public virtual void Update () {
	

	}
	
	
	public virtual void Main () {}
}
