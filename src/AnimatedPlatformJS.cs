using UnityEngine;
using System.Collections;

[System.Serializable]
public class AnimatedPlatformJS: MonoBehaviour {
	public float time;

	public Transform tempTransform;

	/// <summary>
	/// Flips isKinematic every physics step, so the body alternates between simulated and kinematic
	/// on each tick.
	/// </summary>
	public virtual void FixedUpdate() {
		tempTransform = gameObject.transform;
		// The coroutine only waits and does nothing after, so it delays none of the lines below.
		StartCoroutine_Auto(Wait());
		// tempTransform refers to this same Transform, so the position and rotation copies below
		// write back the values already there.
		GetComponent<Rigidbody>().isKinematic = !GetComponent<Rigidbody>().isKinematic;
		gameObject.transform.position = tempTransform.position;
		gameObject.transform.rotation = tempTransform.rotation;
	}

	public virtual IEnumerator Wait() {
		yield return new WaitForSeconds(time);
	}

	public virtual void Main() {
	}

	public AnimatedPlatformJS() {
		time = 0.5f;
	}
}
