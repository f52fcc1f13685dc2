using UnityEngine;

public class GameStartBox : MonoBehaviour 
{
	/// <summary>
	/// Raised by iGUICode_Attack while a manual, a start or a result is showing; touches do
	/// nothing then.
	/// </summary>
	public static bool TouchOff=false;
	
	public virtual void Start()
	{
		TouchOff=false;
	}
	
	public virtual void Update () 
	{		
		RaycastHit hit;
		var rayCamera = Camera.main.ScreenPointToRay(Input.mousePosition);
		
		if(Input.GetMouseButtonUp(0))
		{
			Physics.Raycast(rayCamera,out hit,100);
			if(hit.transform==null) return;
		
			if(hit.transform.gameObject.CompareTag("GameStartBox"))
			{
				// A touch starts game mode once: iGUICode_Attack clears the request and raises
				// TouchOff.
				if(TouchOff==false && iGUICode_Attack.GameMode==false)
				{
					iGUICode_Attack.Manual2On=true;
				}
			}
		}
	}
	public virtual void Main () {}
}
