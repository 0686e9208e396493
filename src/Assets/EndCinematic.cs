/*
 * When this object enters an Exit trigger, it takes input away from the player and sends it
 * downward at 5 units per second with the facing-down animation. It then runs a timed sequence for
 * the enemy and the retry button.
 */
using UnityEngine;
using System.Collections;

public class EndCinematic : MonoBehaviour {

	public Animator anmEnemy;
	public Move_PLY movement;
	public Transform botonDeRetry;

	void OnTriggerEnter2D(Collider2D other){
		if (other.tag == "Exit") {
			movement.controlDisabled = true;
			movement.rb.velocity = new Vector2(0,-5);
			movement.anm.SetFloat("Side",0f);
			movement.anm.SetFloat("UpDown",-1f);
			StartCoroutine(AnimationPlay());
		}
	}

	IEnumerator AnimationPlay() {
		// Real-time waits keep the sequence running even when the time scale is zero.
		yield return new WaitForSecondsRealtime(2);
		anmEnemy.SetTrigger("WakaWaka");
		yield return new WaitForSecondsRealtime(2);
		botonDeRetry.gameObject.SetActive (true);
	}
}
