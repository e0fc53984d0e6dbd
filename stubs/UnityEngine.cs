// Stand-in for the Unity engine, which can't run here: only the members that the scripts in src/ call,
// and the few that the example host needs to build a scene and play frames. No physics, no renderer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using N = System.Numerics;

namespace UnityEngine {
	public class Component {
		public GameObject gameObject;

		public Transform transform => gameObject.transform;

		public string tag => gameObject.tag;

		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour: Component {
		List<(IEnumerator routine, float due)> coroutines = new List<(IEnumerator, float)>();

		public void StartCoroutine_Auto(IEnumerator routine) => Step(routine);

		/// <summary>
		/// Called by the host each frame after the time advances: goes on with the routines whose wait is over.
		/// </summary>
		public void ResumeCoroutines() {
			var due = coroutines.FindAll(c => c.due <= Time.time);
			coroutines.RemoveAll(c => c.due <= Time.time);
			foreach (var c in due) Step(c.routine);
		}

		void Step(IEnumerator routine) {
			if (routine.MoveNext()) coroutines.Add((routine, Time.time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0)));
		}
	}

	public class GameObject {
		public string name;

		public string tag = "Untagged";

		public bool active = true;

		public Transform transform;

		public List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T: Component, new() {
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	}

	public class Transform: Component {
		public Vector3 position { get; set; }

		public Quaternion rotation { get; set; } = Quaternion.Euler(0, 0, 0);

		// There is no parenting here, so the local rotation is the rotation.
		public Quaternion localRotation { get => rotation; set => rotation = value; }

		public void LookAt(Vector3 worldPosition) {
			var forward = N.Vector3.Normalize(new N.Vector3(worldPosition.x - position.x, worldPosition.y - position.y, worldPosition.z - position.z));
			rotation = Quaternion.Euler(-MathF.Asin(forward.Y) * 180 / MathF.PI, MathF.Atan2(forward.X, forward.Z) * 180 / MathF.PI, 0);
		}
	}

	public class Rigidbody: Component {
		public bool isKinematic;

		public Vector3 velocity;
	}

	public class Collider: Component {
	}

	public class CharacterController: Collider {
		// Set by the host.
		public bool isGrounded;
	}

	public class Collision {
	}

	public class GUITexture {
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 down => new Vector3(0, -1, 0);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
	}

	public struct Quaternion {
		public float x, y, z, w;

		Quaternion(N.Quaternion q) {
			x = q.X;
			y = q.Y;
			z = q.Z;
			w = q.W;
		}

		public static Quaternion Euler(float x, float y, float z) => new Quaternion(N.Quaternion.CreateFromYawPitchRoll(y * MathF.PI / 180, x * MathF.PI / 180, z * MathF.PI / 180));

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) => new Quaternion(N.Quaternion.Slerp(new N.Quaternion(a.x, a.y, a.z, a.w), new N.Quaternion(b.x, b.y, b.z, b.w), Math.Clamp(t, 0, 1)));
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public static class GUI {
		// The console is the stand-in's screen.
		public static void Label(Rect position, string text) => Console.WriteLine(text);
	}

	public enum KeyCode { Space, Q, W, A, S, D }

	public static class Input {
		// The keys that the host holds down in this frame.
		public static HashSet<KeyCode> held = new HashSet<KeyCode>();

		public static bool GetKey(KeyCode key) => held.Contains(key);
	}

	public static class Time {
		// One frame is one fixed step.
		public static float deltaTime = 0.02f;

		// Advanced by the host.
		public static float time;
	}

	public static class Application {
		public static int loadedLevel;

		// Set by the host: it loads the level of the index anew, and it stops.
		public static Action<int> onLoadLevel;

		public static Action onQuit;

		public static void LoadLevel(int index) {
			loadedLevel = index;
			onLoadLevel(index);
		}

		public static void Quit() => onQuit();
	}

	public class WaitForSeconds {
		public float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}
}
