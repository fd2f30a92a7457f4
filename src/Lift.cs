/*
 * Moves its object up and down 0.05 units per physics step between roughly y -2.4 and 3.4,
 * reversing toUp at each bound.
 */
using UnityEngine;

public class Lift : MonoBehaviour {

	private bool toUp = true;

	// Use this for initialization
	void Start () {

	}

	void FixedUpdate () {

		if(toUp == true){
			transform.position += Vector3.up * 0.05f;

			if (transform.position.y > 3.4f) {
				toUp = false;
			}
		}

		if(toUp == false){
			transform.position += Vector3.up * -0.05f;

			if (transform.position.y < -2.4f) {
				toUp = true;
			}
		}

	}
}
