/*
 * Grows the circle collider's radius by speed per second, and wraps it back to 0.4 once it reaches
 * 11.
 */
using UnityEngine;

public class LightWave : MonoBehaviour {

	public CircleCollider2D wave;
	public float speed;

	void Start () {
		wave = GetComponent<CircleCollider2D>();
	}
	
	void Update () {
		wave.radius += speed * Time.deltaTime;
		if (wave.radius >=11f){
			wave.radius = 0.4f;
		}
	}
}
