/*
 * Spawns floor prefabs along points from Next until x reaches 10. Next starts at (3.3, 0), then
 * steps y by one while x is farther from 1.65 than y is from zero, otherwise steps x.
 */
using UnityEngine;

public class Chunks : MonoBehaviour {
	public GameObject floar;
	public float x, y;

	void Update () {
		while(x<10){
			Instantiate (floar, new Vector3(x, y, 0), Quaternion.identity);
			Next();		
		}
	}

	public void Next() {
		if (x == 0 && y == 0) {
			x = 3.3f;
		}
		else if (Mathf.Abs(x - (1.65f)) > Mathf.Abs(y)) {
			y += Mathf.Sign(x);
		}
		else {
			x -= Mathf.Sign(y);
		}
	}
	
	public Vector2 NextPoint() {
		Next();
		return new Vector2(x, y);
	}
	
	public void Reset() {
		x = 0;
		y = 0;
	}
}
