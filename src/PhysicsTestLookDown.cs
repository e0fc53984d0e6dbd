using UnityEngine;

[System.Serializable]
public class PhysicsTestLookDown: MonoBehaviour {
	/// <summary>
	/// Aims at the point one unit below this object, so it faces straight down.
	/// </summary>
	public virtual void Update() => transform.LookAt(transform.position + Vector3.down);

	public virtual void Main() {
	}
}
