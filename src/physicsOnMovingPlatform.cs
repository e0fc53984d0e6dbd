/*
 * Carries this object along with rigidbodyTwo's Rigidbody each physics step while rigidbodyTwoOK
 * is set.
 */
using UnityEngine;

[System.Serializable]
public class physicsOnMovingPlatform: MonoBehaviour {
	public Collision hitTwo;

	public bool lol;

	public bool working;

	public float x;

	public float y;

	public float z;

	public bool rigidbodyTwoOK;

	public GameObject rigidbodyTwo;

	public virtual void FixedUpdate() {
		// Unity's null comparison also treats a destroyed rigidbodyTwo as null. In FixedUpdate,
		// deltaTime is the fixed step, so a velocity of (2, 0, 0) with a 0.02 s step moves this
		// object 0.04 along x.
		if ((rigidbodyTwo != null) && rigidbodyTwoOK) {
			// Each step adds rigidbodyTwo's velocity scaled by the step time, so this object moves
			// with it.
			Vector3 temCol2 = transform.position;
			temCol2.x = transform.position.x + rigidbodyTwo.GetComponent<Rigidbody>().velocity.x * Time.deltaTime;
			transform.position = temCol2;
			Vector3 temCol4 = transform.position;
			temCol4.y = transform.position.y + rigidbodyTwo.GetComponent<Rigidbody>().velocity.y * Time.deltaTime;
			transform.position = temCol4;
			Vector3 temCol6 = transform.position;
			temCol6.z = transform.position.z + rigidbodyTwo.GetComponent<Rigidbody>().velocity.z * Time.deltaTime;
			transform.position = temCol6;
		}
	}

	public virtual void Main() {
	}
}
