/*
 * Subtracts frame time from timer and destroys its own object once it goes below zero.
 */
using UnityEngine;

public class DestroyLight : MonoBehaviour {

	public float timer;
	void Start () {
	
	}
	

	void Update () {
		timer -= Time.deltaTime;
		if (timer<0f){
			Destroy(gameObject);
		}
	}
}
