using UnityEngine;

[System.Serializable]
public class GunSpawn01 : MonoBehaviour {
	
	public Transform projectile;
	
	[System.NonSerialized]
	public static bool SmokeCHSpawn=false;
	
	
	// Use this for initialization
	public virtual void Start() {
        SmokeCHSpawn=false;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// iGUICode_Gun raises one request per spawn interval; each request spawns one smoker.
		if(SmokeCHSpawn){
		SmokeCHSpawn=false;
        Instantiate(projectile,transform.position,transform.rotation);
		}
	}
	
	public virtual void Main () {}
}
