using UnityEngine;
using System.Collections;

[System.Serializable]
public class AnimatedPlatformJS: MonoBehaviour {
	public float time;

	public Transform tempTransform;

	public bool isWaiting;

	/// <summary>
	/// Flips isKinematic once every time seconds, so the body alternates between simulated and
	/// kinematic.
	/// </summary>
	public virtual void FixedUpdate() {
		if (isWaiting) return;
		tempTransform = gameObject.transform;
		// The coroutine marks a wait under way until time is over, and no step flips before then.
		StartCoroutine_Auto(Wait());
		// tempTransform refers to this same Transform, so the position and rotation copies below
		// write back the values already there.
		GetComponent<Rigidbody>().isKinematic = !GetComponent<Rigidbody>().isKinematic;
		gameObject.transform.position = tempTransform.position;
		gameObject.transform.rotation = tempTransform.rotation;
	}

	public virtual IEnumerator Wait() {
		isWaiting = true;
		yield return new WaitForSeconds(time);
		isWaiting = false;
	}

	public virtual void Main() {
	}

	public AnimatedPlatformJS() {
		time = 0.5f;
	}
}
