/*
 * Cross-fades the walk loop every frame. Each time SmokeCHSpawn.SmokeCHDead is raised, it clears
 * the flag and switches to the one-shot death clip.
 */
using UnityEngine;

[System.Serializable]
public class SmokeCHShotAni : MonoBehaviour {


	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if(SmokeCHSpawn.SmokeCHDead){
		SmokeCHSpawn.SmokeCHDead=false;
		animation.CrossFade("SmokeCH_ShotDead");		
		}else{
		animation.CrossFade("SmokeCH_ShotWalk");

		}
		
		
	}
	
	public virtual void Main () {
	animation.wrapMode = WrapMode.Loop;

	animation["SmokeCH_ShotDead"].wrapMode=WrapMode.Once;
	// Walk sits on layer -1, so cross-fading to it stops clips only on that layer and leaves the
	// death clip on layer 0 playing over it.
	animation["SmokeCH_ShotWalk"].layer = -1;
	
	animation.Stop();
	}
}
