/*
 * Measures a countdown from the game time of the last ResetTimer call, as whole or fractional
 * seconds left. It can also give the share of the total that remains.
 */
using UnityEngine;

public class CountdownTimer : MonoBehaviour {
	
	private float ctStart;
	private int ctDuration;
	
	public int GetTotalSeconds(){
		return ctDuration;
	}

	public void ResetTimer(int seconds){
		ctStart = Time.time;
		ctDuration = seconds;
	}

	public int GetSecondsRemaning(){
		//->(int) cast beacuse we eliminate the Decimal part of the value
		int elapsed = (int)(Time.time - ctStart);
		return ctDuration - elapsed;
	}
	
	public float GetFractionSecondsRemning(){
		float elapsed = (Time.time - ctStart);
		return ctDuration - elapsed;
	}

	public float GetProportionTimeRemaning(){
		// Falls from 1 at reset toward 0. For example, with 5 total and 1.5 seconds elapsed, it
		// returns 3.5 / 5 = 0.7.
		return GetFractionSecondsRemning () / GetTotalSeconds ();
	}
}
