/*
 * Keeps the camera on the player's x and y every frame, leaving its own depth unchanged.
 */
using UnityEngine;

public class CameraMove : MonoBehaviour {

	public Transform player;
	
	void Start () {
	}
	
	void Update () {
		transform.position = new Vector3(player.position.x, player.position.y, transform.position.z);
	}
}
