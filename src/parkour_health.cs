/*
 * Turns the player model toward the pressed direction, shows a hint for the current grounded and
 * holding state, and takes health for long falls. Update reads isHolding, which ledge triggers
 * set, together with the CharacterController's isGrounded. OnGUI draws the hint and the health
 * each GUI pass.
 */
using UnityEngine;

[System.Serializable]
public class parkour_health: MonoBehaviour {
	public string text;

	public string textTwo;

	public bool isHolding;

	public float fallingTime;

	public float health;

	public GameObject playerModel;

	public float smooth;

	public virtual void Start() {
	}

	public virtual void Update() {
		CharacterController controller = GetComponent<CharacterController>();
		if (!isHolding && Input.GetKey(KeyCode.D)) {
			Quaternion target = Quaternion.Euler(0, 90, 0);
			// Slerp moves a fraction smooth × deltaTime of the way each frame, for example 2 ×
			// 0.02 = 0.04, so the turn eases in.
			playerModel.transform.localRotation = Quaternion.Slerp(playerModel.transform.localRotation, target, smooth * Time.deltaTime);
		}
		if (!isHolding && Input.GetKey(KeyCode.A)) {
			Quaternion target4 = Quaternion.Euler(0, -90, 0);
			playerModel.transform.localRotation = Quaternion.Slerp(playerModel.transform.localRotation, target4, smooth * Time.deltaTime);
		}
		if (isHolding || Input.GetKey(KeyCode.W)) {
			Quaternion target2 = Quaternion.Euler(0, 0, 0);
			playerModel.transform.localRotation = Quaternion.Slerp(playerModel.transform.localRotation, target2, smooth * Time.deltaTime);
		}
		if (Input.GetKey(KeyCode.S)) {
			Quaternion target3 = Quaternion.Euler(0, 180, 0);
			playerModel.transform.localRotation = Quaternion.Slerp(playerModel.transform.localRotation, target3, smooth * Time.deltaTime);
		}
		if (controller.isGrounded && isHolding) text = "KEEP HOLDING 'Q' AND HOLD 'SPACE' - AND CLIMB UP!";
		if (!controller.isGrounded && isHolding) text = "HOLD 'SPACE' TO FALL, OR 'Q' - TO CLIMB UP..";
		if (controller.isGrounded && !isHolding) text = "HOLD 'SPACE' TO JUMP";
		if (!controller.isGrounded && !isHolding) {
			text = string.Empty;
			fallingTime += Time.deltaTime;
		}
		// Landing after more than 2.5 s of free fall costs ten health per second, so a 3 s fall
		// takes 30, and shorter falls cost nothing.
		if (controller.isGrounded && !isHolding && !(fallingTime <= 2.5f)) {
			health -= fallingTime * 10;
			fallingTime = 0;
		}
		if (controller.isGrounded && isHolding && !(fallingTime <= 2.5f)) {
			health -= fallingTime * 2;
			fallingTime = 0;
		}
		// These resets must come after the damage checks. Together they clear fallingTime in every
		// state except airborne and not holding, so it counts only one unbroken fall.
		if (!controller.isGrounded && isHolding) fallingTime = 0;
		if (controller.isGrounded && isHolding) fallingTime = 0;
		if (controller.isGrounded && !isHolding) fallingTime = 0;
	}

	public virtual void OnGUI() {
		GUI.Label(new Rect(10, 10, 500, 50), text);
		GUI.Label(new Rect(10, 20, 100, 50), "Health : " + health);
	}

	public virtual void Main() {
	}

	public parkour_health() {
		health = 100;
		smooth = 2;
	}
}
