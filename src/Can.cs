/*
 * Shows the object's renderer only between 15 and 21 seconds after it starts.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class Can : MonoBehaviour {
/// <summary>
/// Unity runs an IEnumerator Start as a coroutine, so each wait pauses only this method.
/// </summary>
public virtual IEnumerator Start() {
	renderer.enabled = false;
	yield return new WaitForSeconds(15);
	renderer.enabled = true;
	yield return new WaitForSeconds(6);
	renderer.enabled = false;
	}
	public virtual void Update() {
	}
	public virtual void Main() {
	}
}
