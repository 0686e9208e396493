/*
 * Touching an Item object destroys it and types its TextToRead text into the text box, one
 * character every 0.1 seconds. The text is cleared after one more real second.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GrabItem : MonoBehaviour {

	public Text textBox;
	public bool writing;

	void OnCollisionEnter2D(Collision2D other){
		// While writing is true, touched items are left in place and keep their text.
		if(other.gameObject.tag == "Item" && writing == false){
			writing = true;
			TextToRead txt = other.gameObject.GetComponent<TextToRead>();
			StartCoroutine(AnimateText(txt.rememberText));
			Destroy(other.gameObject);
		}
	}

	IEnumerator AnimateText(string strComplete){
		int i = 0;
		string str = string.Empty;

		while(i<strComplete.Length){
			str += strComplete[i++];
			textBox.text = str;
			// This wait uses scaled time, so typing halts while the game is paused.
			yield return  new WaitForSeconds(0.1f);
		}

		yield return  new WaitForSecondsRealtime(1f);
		textBox.text = string.Empty;
		writing = false;
	}
}
