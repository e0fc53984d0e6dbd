// The engine's part for the example, and no more: builds level 0 in code, sends the scripts'
// messages each frame and plays frames from standard input, one line a frame.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Host {
	public static List<GameObject> scene = new List<GameObject>();

	static bool inLedge;

	static bool quit;

	public static void Main() => Run(Console.In);

	public static void Run(TextReader input) {
		Start();
		string line;
		while (!quit && (line = input.ReadLine()) != null) Play(line);
	}

	public static void Start() {
		Application.onLoadLevel = Load;
		Application.onQuit = () => quit = true;
		quit = false;
		Application.LoadLevel(0);
	}

	public static GameObject Find(string name) => scene.Find(o => o.name == name);

	static GameObject Make(string name, float x = 0, float y = 0, float z = 0) {
		var made = new GameObject(name);
		made.transform.position = new Vector3(x, y, z);
		scene.Add(made);
		return made;
	}

	// Level 0, the only level: every script on its object, every reference set.
	static void Load(int index) {
		scene.Clear();
		inLedge = false;
		var player = Make("Player", 6, 0, 3);
		player.tag = "Player";
		player.AddComponent<CharacterController>();
		player.AddComponent<parkour_health>().playerModel = Make("PlayerModel", 6, 0, 3);
		player.AddComponent<fixedRotation>().goOfMovement = Make("MovingSign", 6, 2, 3);
		var mobile = Make("MobilePlayer", 0, 0, 3);
		mobile.AddComponent<CharacterController>();
		mobile.AddComponent<parkour_mobile>().playerModel = Make("MobilePlayerModel", 0, 0, 3);
		var ledge = Make("Ledge", 2, 2, 1).AddComponent<parkour_basic_script>();
		ledge.leftEdge = Make("LeftEdge", 0, 2, 1).transform;
		ledge.rightEdge = Make("RightEdge", 4, 2, 1).transform;
		ledge.platform = Make("ClimbPlatform", 2, 1, 1);
		ledge.platform.active = false;
		var platform = Make("MovingPlatform");
		platform.AddComponent<Rigidbody>().velocity = new Vector3(0.5f, 0, 0);
		platform.AddComponent<AnimatedPlatformJS>();
		var crate = Make("Crate", 0, 1, 0).AddComponent<physicsOnMovingPlatform>();
		crate.rigidbodyTwo = platform;
		crate.rigidbodyTwoOK = true;
		Make("Camera", 0, 0, -1).AddComponent<PhysicsTestLookDown>();
		Make("Menu").AddComponent<MobileRestartAndQuit>();
		Send(scene, "Start");
	}

	// Sends a message by its name to every script on the objects that has it, as the engine does.
	static void Send(IEnumerable<GameObject> objects, string message, params object[] args) {
		foreach (var component in objects.SelectMany(o => o.components)) {
			component.GetType().GetMethod(message)?.Invoke(component, args);
		}
	}

	/// <summary>
	/// Plays one line of input: the keys held, air, ledge, the menu's buttons and a frame count.
	/// </summary>
	public static void Play(string line) {
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		var menu = Find("Menu").GetComponent<MobileRestartAndQuit>();
		if (words.Contains("restart")) menu.RestartGame();
		if (words.Contains("quit")) menu.QuitGame();
		if (quit) return;
		Input.held.Clear();
		foreach (var word in words) if (Enum.GetNames(typeof(KeyCode)).Contains(word)) Input.held.Add(Enum.Parse<KeyCode>(word));
		var frames = words.Where(w => w.All(char.IsDigit)).Select(int.Parse).DefaultIfEmpty(1).Last();
		for (var i = 0; i < frames; i++) Frame(!words.Contains("air"), words.Contains("ledge"));
		Send(scene, "OnGUI");
		foreach (var o in scene) {
			var p = o.transform.position;
			var r = o.transform.rotation;
			var body = o.GetComponent<Rigidbody>();
			Console.WriteLine($"{o.name} {Show(p.x, p.y, p.z)} {Show(r.x, r.y, r.z, r.w)}{(o.active ? "" : " hidden")}{(body == null ? "" : " isKinematic " + body.isKinematic)}");
		}
	}

	static string Show(params float[] values) => "(" + string.Join(", ", values.Select(v => (MathF.Round(v, 3) + 0f).ToString(CultureInfo.InvariantCulture))) + ")";

	/// <summary>
	/// One frame in the engine's order: FixedUpdate, the Ledge's trigger, Update, then the time advances
	/// and due coroutines go on.
	/// </summary>
	public static void Frame(bool grounded, bool ledge) {
		foreach (var o in scene) if (o.GetComponent<CharacterController>() is CharacterController controller) controller.isGrounded = grounded;
		Send(scene, "FixedUpdate");
		var trigger = new[] { Find("Ledge") };
		var player = Find("Player").GetComponent<CharacterController>();
		if (ledge) Send(trigger, "OnTriggerStay", player);
		else if (inLedge) Send(trigger, "OnTriggerExit", player);
		inLedge = ledge;
		Send(scene, "Update");
		Time.time += Time.deltaTime;
		foreach (var script in scene.SelectMany(o => o.components.OfType<MonoBehaviour>())) script.ResumeCoroutines();
	}
}
