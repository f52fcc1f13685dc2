using UnityEngine;


public class KeepBGMov : MonoBehaviour 
{
	/// <summary>
	/// Set by WomenKeep while she walks; the background scrolls only while it is set.
	/// </summary>
	public static bool KeepBGMove=false;
	
	public float scrollSpeed;
	public float offset;
	
	public KeepBGMov(){scrollSpeed= 0.5f;}
	public virtual void Update () 
	{
		// The offset grows only on frames with the flag set, so the background holds where it
		// stopped.
		if(KeepBGMove)
		{
			offset += Time.deltaTime * scrollSpeed;
			
			renderer.material.SetTextureOffset ("_MainTex", new Vector2(0, offset));
		}
	}
	public virtual void Main () {}
}
