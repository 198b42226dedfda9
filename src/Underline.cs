/*
 * Sits on a Text and holds the range of characters shown underlined, from underlineStart to
 * underlineEnd; both 0 when nothing is underlined.
 */
using UnityEngine;

public class Underline : MonoBehaviour {
	public int underlineStart;
	public int underlineEnd;
}
