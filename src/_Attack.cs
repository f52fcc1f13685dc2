/*
 * On left-button release, casts a ray from the main camera through the mouse position, up to 100
 * units. If the first object hit carries one of the tags Hit01 to Hit12, prints that tag.
 */
using UnityEngine;

public class _Attack  : MonoBehaviour 
{
	public virtual void Update( ) 
	{
		//ray 선언;
		RaycastHit hit;
		
		// The ray is built every frame but used only on the release frame.
		var ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		
		//Input.mousePosition는 마우스 위치값을 알려주는 함수입니다.
		if(Input.GetMouseButtonUp (0))
		{
			//마우스 왼쪽 버튼을 누르면 작동합니다.
			Physics.Raycast(ray, out hit ,100);
			// A miss leaves hit.transform null, and returning here prevents CompareTag being
			// called on it.
			if(hit.transform==null) return;
			  
			//hit는 충돌값을 저장하는 함수입니다.
			//Physics.Raycast(ray,out hit ,100)은 레이저를 카메라로부터 쏘고
			//사정거리는 100M, 레이저에 닿으면 hit에 값을 전달합니다.
			if(hit.transform.gameObject.CompareTag ("Hit01"))
			{	
				// An object has one tag, so at most one of these twelve independent checks prints
				// per click, whatever their order.
				print ("Hit01");
			}
			if(hit.transform.gameObject.CompareTag ("Hit02"))
			{				
				print ("Hit02");				
			}
			if(hit.transform.gameObject.CompareTag ("Hit03"))
			{				
				print ("Hit03");				
			}
			if(hit.transform.gameObject.CompareTag ("Hit04"))
			{				
				print ("Hit04");				
			}
			if(hit.transform.gameObject.CompareTag ("Hit05"))
			{				
				print ("Hit05");				
			}
			if(hit.transform.gameObject.CompareTag ("Hit06"))
			{				
				print ("Hit06");				
			}
			if(hit.transform.gameObject.CompareTag ("Hit07"))
			{				
				print ("Hit07");				
			}
			if(hit.transform.gameObject.CompareTag ("Hit08"))
			{				
				print ("Hit08");				
			}
			if(hit.transform.gameObject.CompareTag ("Hit09"))
			{				
				print ("Hit09");				
			}
			if(hit.transform.gameObject.CompareTag ("Hit10"))
			{				
				print ("Hit10");				
			}	
			if(hit.transform.gameObject.CompareTag ("Hit11"))
			{				
				print ("Hit11");				
			}		
			if(hit.transform.gameObject.CompareTag ("Hit12"))
			{				
				print ("Hit12");				
			}						

		}
	}
	public virtual void Main () {}
}
