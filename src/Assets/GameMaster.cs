/*
 * Counts down timer seconds from start and shows the whole seconds left, padded to two digits.
 * Once none remain, it shows the disconnect message and pauses the game through MenuActions.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent (typeof(MenuActions))]
public class GameMaster : MonoBehaviour {
	
	public float timer;
	public Text textClock;
	private float tDuration;
	private float tStart;
	void Start () {		
		CountdownReset (timer);
	}
	
	void Update () {
		string message = "You have been disconected...";
		// The cast truncates, so 0.9 seconds left becomes 0 and ends the game.
		int seconds = (int) CountdownRemaning ();
		if (seconds > 0) {
			message = "Time till u die: " + LeadingZero (seconds);
		} else if(seconds <= 0) {
			EndGame();
		}
		textClock.text = message;
	}

	private void CountdownReset(float delayInSec){
		tDuration = delayInSec;
		tStart = Time.time;
	}

	private float CountdownRemaning(){
		float elapsed = Time.time - tStart;
		return tDuration - elapsed;
	}

	private string LeadingZero(int n){
		// Gives at least two digits: 7 becomes "07" and 120 stays "120".
		return n.ToString().PadLeft (2, '0');
	}

	private void EndGame(){
		// EndGame runs every frame after time is up. Because Pause toggles, this check stops it
		// from unpausing the game on the next frame.
		if (Time.timeScale > 0) {
			GetComponent<MenuActions> ().Pause ();
		}
	}
}
