/*
 * Moves the player each physics step from the Horizontal and Vertical axes, drives the animator
 * and mirrors the object to face the way it moves. Trap triggers slow it while it is inside them,
 * and controlDisabled stops all of this so other code can steer rb and anm.
 */
using UnityEngine;

public class Move_PLY : MonoBehaviour {
	public bool controlDisabled;
	[HideInInspector]
	public Rigidbody2D rb;
	[HideInInspector]
	public Animator anm;
	public float speed, timer;
	public GameObject lightWave;

	private bool facingRight = true;
	private float auxSpeed;

	void Start () {
		rb = GetComponent<Rigidbody2D> ();
		anm = GetComponent<Animator> ();
	}
	
	void FixedUpdate () {
		if (controlDisabled) {
			return;
		}

		float horizontal = Input.GetAxis("Horizontal");
		float vertical = Input.GetAxis("Vertical");
		anm.SetFloat("Side",Mathf.Abs(horizontal));
		anm.SetFloat("UpDown",vertical);
		// Normalising keeps diagonal speed equal to straight speed. For example, speed 5 inside a
		// trap gives 3 in any direction, and zero input gives zero velocity.
		rb.velocity = new Vector2(horizontal,vertical).normalized * (speed-auxSpeed);
			// Zero horizontal input never flips, so the last facing is kept.
			if (facingRight == true && horizontal < 0) {
				Flip();
			}
			else if(facingRight == false && horizontal > 0){
				Flip();
			}
	}

	void Flip ()
	{
		facingRight = !facingRight;
		Vector3 scale = transform.localScale;
		scale.x *=-1;
		transform.localScale = scale;
	}

	void OnTriggerEnter2D(Collider2D other){

		if (other.tag == "Trap"){
			// The fixed 2 does not stack: overlapping traps still slow by 2, and leaving any one
			// of them restores full speed.
			auxSpeed = 2f;
		}
	}

	void OnTriggerExit2D(Collider2D other){
		if (other.tag == "Trap"){
			auxSpeed = 0f;
		}
		
	}
}
