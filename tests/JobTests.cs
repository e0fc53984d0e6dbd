/*
 * Tests that drive the example level through Host and check both script fields and what the level
 * prints. Each test's constructor sends console output to a buffer and reloads level 0. Tests then
 * feed input lines through Play and assert on the objects Host.Find returns.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static (time, keys, the loaded scene), so the tests stay in one class and
// run one at a time. Each one loads the example's level and plays lines through the host.
public class JobTests {
	/// <summary>
	/// Receives every line that Host.Play and GUI.Label write, so the tests can assert on printed
	/// hints, health and positions.
	/// </summary>
	StringWriter output = new StringWriter();

	public JobTests() {
		Console.SetOut(output);
		Host.Start();
	}

	static T Get<T>(string name) => Host.Find(name).GetComponent<T>();

	static Transform Player => Host.Find("Player").transform;

	/// <summary>
	/// Each '|'-separated part is one host line. An empty part plays one grounded frame with no
	/// keys and off the ledge, so "air 150|" ends with a landing frame.
	/// </summary>
	static void Play(string lines) {
		foreach (var line in lines.Split('|')) Host.Play(line);
	}

	[Fact]
	public void PlatformFlipsKinematicOncePerTime() {
		var body = Get<Rigidbody>("MovingPlatform");
		Play("");
		Assert.True(body.isKinematic);
		// Frames since load add up to 1, 10, 31 and 40.
		Play("9");
		Assert.True(body.isKinematic);
		Play("21");
		Assert.False(body.isKinematic);
		Play("9");
		Assert.False(body.isKinematic);
	}

	[Fact]
	public void RestartLoadsTheLevelAnew() {
		Play("air 150|ledge|restart");
		Assert.Equal(100, Get<parkour_health>("Player").health);
		Assert.Equal(new Vector3(6, 0, 3), Player.position);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void QuitPlaysNoFurtherLine() {
		// The quit line must print nothing, and the D line after it must never be played.
		Host.Run(new StringReader("quit\nD\n"));
		Assert.Equal("", output.ToString());
	}

	[Fact]
	public void CameraLooksDownFromWhereItStands() {
		Play("");
		var rotation = Host.Find("Camera").transform.rotation;
		// The camera is at (0, 0, -1). An x of 0.707 and a w of 0.707 is a 90-degree pitch about
		// x.
		Assert.Equal(0.707f, rotation.x, 3);
		Assert.Equal(0.707f, rotation.w, 3);
	}

	[Fact]
	public void RotationLockSetsComponentsAndSignShowsMovement() {
		Get<fixedRotation>("Player").y = 0.5f;
		var sign = Host.Find("MovingSign");
		Play("6");
		Assert.Equal(0.5f, Player.rotation.y);
		Assert.Equal(1, Player.rotation.w);
		Assert.False(sign.active);
		Play("ledge");
		Assert.True(sign.active);
	}

	[Fact]
	public void LedgeHoldsSnapsAndShowsPlatformWithQ() {
		var health = Get<parkour_health>("Player");
		var platform = Host.Find("ClimbPlatform");
		Play("ledge Space");
		Assert.Equal(new Vector3(6, 0, 3), Player.position);
		Assert.False(health.isHolding);
		Play("ledge Q");
		// Q snaps the player to whichever edge object is nearer. From (6, 0, 3) that is RightEdge
		// at (4, 2, 1); from (-3, 0, 3) it is LeftEdge at (0, 2, 1).
		Assert.Equal(new Vector3(4, 2, 1), Player.position);
		Assert.True(health.isHolding);
		Assert.True(platform.active);
		Play("ledge");
		Assert.False(platform.active);
		Player.position = new Vector3(-3, 0, 3);
		// The trailing empty line leaves the ledge, so that frame sends OnTriggerExit.
		Play("ledge Q|");
		Assert.Equal(new Vector3(0, 2, 1), Player.position);
		Assert.False(health.isHolding);
		Assert.False(platform.active);
	}

	[Theory]
	[InlineData("D 300", 90)]
	[InlineData("A 300", -90)]
	[InlineData("W 300", 0)]
	[InlineData("S 300", 180)]
	[InlineData("ledge D 300", 0)]
	public void KeysTurnThePlayerModel(string line, float angle) {
		var model = Host.Find("PlayerModel").transform;
		// Starting at 45 degrees means a result of 0 still shows that the model turned.
		model.localRotation = Quaternion.Euler(0, 45, 0);
		Play(line);
		// For a turn about y alone, y is sin(θ/2) and w is cos(θ/2), so atan2(y, w) * 360 / π
		// gives θ in degrees.
		Assert.Equal(angle, MathF.Atan2(model.localRotation.y, model.localRotation.w) * 360 / MathF.PI, 0);
	}

	[Theory]
	[InlineData("", "HOLD 'SPACE' TO JUMP")]
	[InlineData("air", "")]
	[InlineData("ledge", "KEEP HOLDING 'Q' AND HOLD 'SPACE' - AND CLIMB UP!")]
	[InlineData("ledge air", "HOLD 'SPACE' TO FALL, OR 'Q' - TO CLIMB UP..")]
	public void HintFollowsGroundAndHold(string line, string hint) {
		Play(line);
		Assert.Equal(hint, Get<parkour_health>("Player").text);
	}

	[Theory]
	[InlineData("air 150|", 70)]
	[InlineData("air 100|", 100)]
	[InlineData("air 150|ledge", 94)]
	[InlineData("air 150|ledge air|", 100)]
	public void LandingAfterLongFallCostsHealth(string lines, float health) {
		Play(lines);
		Assert.Equal(health, Get<parkour_health>("Player").health, 3);
		Assert.Contains("Health : " + health, output.ToString());
	}

	[Fact]
	public void MobilePlayerFallsAndHintsAlike() {
		Play("air 150|");
		var mobile = Get<parkour_mobile>("MobilePlayer");
		Assert.Equal(70, mobile.health, 3);
		Assert.Equal("HOLD 'SPACE' TO JUMP", mobile.text);
	}

	[Fact]
	public void CrateMovesWithThePlatformVelocity() {
		var crate = Host.Find("Crate");
		Play("50");
		Assert.Equal(0.5f, crate.transform.position.x, 3);
		crate.GetComponent<physicsOnMovingPlatform>().rigidbodyTwoOK = false;
		Play("3");
		// 50 frames × 0.02 s × 0.5 velocity is 0.5. With rigidbodyTwoOK false, the crate must stay
		// put.
		Assert.Equal(0.5f, crate.transform.position.x, 3);
	}
}
