/*
 * Pins three components of this object's rotation to the x, y and z fields each frame and tracks
 * whether the object moves. Each Update starts a CheckWalk coroutine, which compares positions
 * taken 0.1 seconds apart and switches isMoving and goOfMovement to match.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class fixedRotation: MonoBehaviour {
	public float x;

	public float y;

	public float z;

	public bool isMoving;

	public GameObject goOfMovement;

	public virtual void Update() {
		// These are raw quaternion components, not Euler angles, and w keeps its value.
		if (transform.rotation.x != x) {
			Quaternion temCol2 = transform.rotation;
			temCol2.x = x;
			transform.rotation = temCol2;
		}
		if (transform.rotation.y != y) {
			Quaternion temCol4 = transform.rotation;
			temCol4.y = y;
			transform.rotation = temCol4;
		}
		if (transform.rotation.z != z) {
			Quaternion temCol6 = transform.rotation;
			temCol6.z = z;
			transform.rotation = temCol6;
		}
		StartCoroutine_Auto(CheckWalk());
	}

	public virtual IEnumerator CheckWalk() {
		float temPosX = transform.position.x;
		float temPosY = transform.position.y;
		float temPosZ = transform.position.z;
		yield return new WaitForSeconds(0.1f);
		if (temPosX == transform.position.x && temPosY == transform.position.y && temPosZ == transform.position.z) {
			isMoving = false;
			goOfMovement.active = false;
			yield break;
		}
		isMoving = true;
		goOfMovement.active = true;
	}

	public virtual void Main() {
	}
}
