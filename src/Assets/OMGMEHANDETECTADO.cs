using UnityEngine;
using System.Collections;

public class OMGMEHANDETECTADO : MonoBehaviour {

	SpriteRenderer rnd;
	Color tmp;
	
	void Start () {
		rnd = GetComponent<SpriteRenderer> ();
		tmp = rnd.color;
		tmp.a = 0f;
		rnd.color = tmp;
	}
	
	void OnTriggerStay2D(Collider2D other){
		tmp.a = 1f;
		rnd.color = tmp;
		}

	void OnTriggerExit2D(Collider2D other){
		StartCoroutine (ChangeAlpha ());
	}

	IEnumerator ChangeAlpha() {
		tmp.a = 0.666f;
		rnd.color = tmp;
		yield return new WaitForSeconds (0.1f);
		tmp.a = 0.333f;
		rnd.color = tmp;
	}
}
