/*
 * Swaps a woman and a skull at this spawner's position. Start creates a woman, and a raised static
 * SkullOn or WomenOn flag starts a coroutine that waits 1 s, flags the existing object for
 * destruction and instantiates the other.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ShotCH_Spawn : MonoBehaviour {
	    public Transform Women;
	    public Transform Skull;
	
		[System.NonSerialized]
		public static bool WomenOn=false;
		[System.NonSerialized]
		public static bool SkullOn=false;
	

	
	    // Use this for initialization
		public virtual void Start ()    {
	 		WomenOn=false;
	 		SkullOn=false;
	        Instantiate(Women,transform.position,transform.rotation);
	    }
	
	    // Update is called once per frame
		public virtual void Update ()    {
		
			// If both flags are raised in the same frame, SkullOn is handled now and WomenOn on
			// the next frame.
			if(SkullOn){
			SkullOn=false;
	    	StartCoroutine (SkullOnF());			
			}else if(WomenOn){
			WomenOn=false;
	    	StartCoroutine (WomenOnF());			
			}
		

		}


	////////////////// Coroutines ////////////////
	public virtual IEnumerator SkullOnF () {
		yield return new WaitForSeconds (1);
		CH_Info.WomenDestroy=true;
        Instantiate(Skull,transform.position,transform.rotation);		
	}	

	public virtual IEnumerator WomenOnF () {
		yield return new WaitForSeconds (1);
		Skull_Info.SkullDestroy=true;
        Instantiate(Women,transform.position,transform.rotation);		
	}	
	
	public virtual void Main () {}
}
