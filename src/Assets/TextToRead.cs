/*
 * Holds the text that an item carries, which GrabItem types out when it is picked up.
 */
using UnityEngine;

public class TextToRead : MonoBehaviour {

	public string rememberText;
}
