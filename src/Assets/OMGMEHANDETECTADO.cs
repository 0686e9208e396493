/*
 * Hides its sprite at start and shows it fully while anything stays in its trigger. On exit it
 * drops to two-thirds alpha, then to one-third 0.1 seconds later.
 */
using UnityEngine;
using System.Collections;

public class OMGMEHANDETECTADO : MonoBehaviour {

	SpriteRenderer rend;
	Color color;
	
	void Start () {
		rend = GetComponent<SpriteRenderer> ();
		color = rend.color;
		color.a = 0f;
		rend.color = color;
	}
	
	void OnTriggerStay2D(Collider2D other){
		// This runs each physics step while something stays in the trigger, overriding any fade
		// still in progress.
		color.a = 1f;
		rend.color = color;
		}

	void OnTriggerExit2D(Collider2D other){
		StartCoroutine (ChangeAlpha ());
	}

	IEnumerator ChangeAlpha() {
		color.a = 0.666f;
		rend.color = color;
		yield return new WaitForSeconds (0.1f);
		color.a = 0.333f;
		rend.color = color;
	}
}
