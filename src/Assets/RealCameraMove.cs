/*
 * Follows the player on x and y, but keeps the camera within the box between the positions of
 * lockA and lockB.
 */
using UnityEngine;

public class RealCameraMove : MonoBehaviour {
	
	public Transform lockA; 
	public Transform lockB; 
	public Transform player;

	void Update () {
		// lockA is used as the lower x and y limit and lockB as the upper one.
		transform.position = new Vector3(Mathf.Clamp(player.position.x, lockA.position.x, lockB.position.x),
		                                 Mathf.Clamp(player.position.y, lockA.position.y, lockB.position.y), transform.position.z);
	}
}
