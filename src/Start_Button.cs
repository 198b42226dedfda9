/*
 * Loads scene index 1 when Unity reports a click on this object's collider.
 */
using UnityEngine;

public class Start_Button : MonoBehaviour {

	public void OnMouseDown()
	{
		Application.LoadLevel (1);
	}
}
