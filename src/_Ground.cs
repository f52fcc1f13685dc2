/*
 * Scrolls the main texture vertically by Time.time times scrollSpeed; at 0.5, the offset reaches 5
 * after 10 seconds.
 */
using UnityEngine;


public class _Ground : MonoBehaviour 
{
	
	public float scrollSpeed;
	
	public _Ground(){scrollSpeed= 0.5f;}
	public virtual void Update () 
	{
		var offset = Time.time * scrollSpeed;
		
		renderer.material.SetTextureOffset ("_MainTex", new Vector2(0, offset));
	}
	public virtual void Main () {}
}
