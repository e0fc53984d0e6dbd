using UnityEngine;

[System.Serializable]
public class PhysicsTestLookDown: MonoBehaviour {
	/// <summary>
	/// Aims at the world point below the origin, not along a direction from this object.
	/// </summary>
	public virtual void Update() => transform.LookAt(Vector3.down);

	public virtual void Main() {
	}
}
