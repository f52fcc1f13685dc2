using UnityEngine;

[System.Serializable]
public class Skull_Info : MonoBehaviour {
	
	[System.NonSerialized]
	public static bool SkullDestroy=false;
	
	// Use this for initialization
	public virtual void Start () {
	// Reset on start, so the flag raised just before this skull was spawned does not remove it.
	SkullDestroy=false;
	}
	
	// Update is called once per frame
	public virtual void Update () {
	// The flag is static, so every live skull is destroyed while it is set.
	if(SkullDestroy)
	Destroy(gameObject);
	}
	
	public virtual void Main () {}
}
