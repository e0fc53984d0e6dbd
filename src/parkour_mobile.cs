/*
 * Turns the player model toward the pressed direction, shows a hint for the grounded and holding
 * state, and takes health for long falls. It follows the same rules as parkour_health but keeps
 * its own fields. Update reads isHolding together with the CharacterController's isGrounded each
 * frame, and OnGUI draws the hint and the health.
 */
using UnityEngine;

[System.Serializable]
public class parkour_mobile: MonoBehaviour {
	public string text;

	public string textTwo;

	public bool isHolding;

	public float fallingTime;

	public float health;

	public GameObject playerModel;

	public float smooth;

	public GUITexture wButton;

	public GUITexture aButton;

	public GUITexture sButton;

	public GUITexture dButton;

	public GUITexture qButton;

	public GUITexture pButton;

	public bool pButtonPressed;

	public virtual void Start() {
	}

	public virtual void Update() {
		CharacterController controller = GetComponent<CharacterController>();
		if (!isHolding && Input.GetKey(KeyCode.D)) {
			Quaternion target = Quaternion.Euler(0, 90, 0);
			playerModel.transform.localRotation = Quaternion.Slerp(playerModel.transform.localRotation, target, smooth * Time.deltaTime);
		}
		if (!isHolding && Input.GetKey(KeyCode.A)) {
			Quaternion target4 = Quaternion.Euler(0, -90, 0);
			playerModel.transform.localRotation = Quaternion.Slerp(playerModel.transform.localRotation, target4, smooth * Time.deltaTime);
		}
		// While holding, A and D are ignored and the model eases toward forward, and S, if held,
		// also pulls toward 180 in the same frame.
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
		// Only frames that are airborne and not holding add to fallingTime.
		if (!controller.isGrounded && !isHolding) {
			text = string.Empty;
			fallingTime += Time.deltaTime;
		}
		// Landing after more than 2.5 s of fall costs ten health per second, so a 4 s fall takes
		// 40, while landing while holding costs two per second.
		if (controller.isGrounded && !isHolding && !(fallingTime <= 2.5f)) {
			health -= fallingTime * 10;
			fallingTime = 0;
		}
		if (controller.isGrounded && isHolding && !(fallingTime <= 2.5f)) {
			health -= fallingTime * 2;
			fallingTime = 0;
		}
		if (!controller.isGrounded && isHolding) fallingTime = 0;
		if (controller.isGrounded && isHolding) fallingTime = 0;
		if (controller.isGrounded && !isHolding) fallingTime = 0;
	}

	public virtual void OnGUI() {
		// health is a float, so it prints as plain number text, for example "Health : 70".
		GUI.Label(new Rect(10, 10, 500, 50), text);
		GUI.Label(new Rect(10, 20, 100, 50), "Health : " + health);
	}

	public virtual void Main() {
	}

	public parkour_mobile() {
		health = 100;
		smooth = 2;
	}
}
