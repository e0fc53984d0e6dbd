/*
 * Holds a player on a ledge while the player stays in this trigger and Space is not held. Each
 * stay step sets parkour_health.isHolding and shows platform only while Q is held. It also snaps
 * the player to leftEdge's height and depth, with x clamped between the two edges. Holding Space
 * or leaving the trigger sets isHolding false.
 */
using UnityEngine;

[System.Serializable]
public class parkour_basic_script: MonoBehaviour {
	public Transform leftEdge;

	public Transform rightEdge;

	public GameObject platform;

	public virtual void OnTriggerStay(Collider collider) {
		if (collider.transform.tag == "Player" && !Input.GetKey(KeyCode.Space)) {
			if (Input.GetKey(KeyCode.Q)) platform.active = true;
			if (!Input.GetKey(KeyCode.Q)) platform.active = false;
			collider.GetComponent<parkour_health>().isHolding = true;
			Vector3 temCol2 = collider.transform.position;
			temCol2.y = leftEdge.transform.position.y;
			collider.transform.position = temCol2;
			Vector3 temCol4 = collider.transform.position;
			temCol4.z = leftEdge.transform.position.z;
			collider.transform.position = temCol4;
			// Clamp example: with edges at x 0 and 4, a player at 5 moves to 4 and one at -1 moves
			// to 0.
			if (collider.transform.position.x >= leftEdge.transform.position.x) {
			} else {
				Vector3 temCol8 = collider.transform.position;
				temCol8.x = leftEdge.transform.position.x;
				collider.transform.position = temCol8;
			}
			if (collider.transform.position.x <= rightEdge.transform.position.x) {
			} else {
				Vector3 temCol10 = collider.transform.position;
				temCol10.x = rightEdge.transform.position.x;
				collider.transform.position = temCol10;
			}
		} else if (collider.transform.tag == "Player") {
			collider.GetComponent<parkour_health>().isHolding = false;
		}
	}

	public virtual void OnTriggerExit(Collider collider) {
		if (collider.transform.tag == "Player") {
			collider.GetComponent<parkour_health>().isHolding = false;
			platform.active = false;
		}
	}

	public virtual void Main() {
	}
}
