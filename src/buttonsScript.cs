/*
 * Sits on each answer button: buttonValue is the letter the button stands for ("A".."E"),
 * buttonClick is set once the button has been tapped, and buttonSprite is the sprite the button
 * goes back to when the next question is shown.
 */
using UnityEngine;

public class buttonsScript : MonoBehaviour {
	public string buttonValue;
	public bool buttonClick;
	public Sprite buttonSprite;
}
