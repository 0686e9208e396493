/*
 * On start, resets the attached CountdownTimer to five seconds. Each frame it then writes the
 * remaining proportion into the text material's alpha, so the text fades from opaque.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent (typeof(CountdownTimer))]

public class FadeIn : MonoBehaviour {

	private CountdownTimer countdownTimer; 
	public Text textUI;
	private bool fading;
	private int startSeconds = 5;

	void Start () {
		countdownTimer = GetComponent<CountdownTimer> ();
		StartFading (startSeconds);

	}
	void Update () {
		if (fading) {
			float p = countdownTimer.GetProportionTimeRemaning();
			Color c = textUI.material.color;
			c.a = p;
			textUI.material.color = c;

			// Fading stops after the first proportion under 0.01 has already been written as
			// alpha.
			if (p<0.01){
				fading = false;
			}
		}
	}

	private void StartFading(int timerTotal){
		countdownTimer.ResetTimer (timerTotal);
		fading = true;
	}
}
