/*
 * Each test runs on a fresh level built by the inherited constructor and drives it through
 * Engine.Frame and Walk, checking in turn the player's animator flags, the silver payout with its
 * label and sounds, and the arrow's heading, starting distance, color and the exit's activation.
 */
using UnityEngine;
using Xunit;

public class LevelTests : Level {
	[Fact]
	public void PlayerGoesIdleOnceAtItsStop() {
		var anim = Player.GetComponent<Animator>();
		anim.SetBool("DoWalk", true);
		Engine.Frame(0);
		Assert.True(anim.GetBool("Idle") && anim.GetBool("DoWalk"));
		Walk(Hints[0]);
		Assert.False(anim.GetBool("DoWalk"));
		anim.SetBool("DoWalk", true);
		Walk(Bonus);
		Assert.True(anim.GetBool("DoWalk"));
	}

	[Fact]
	public void BonusGivesSilverAndShowsOneRisingLabel() {
		// Silver is static and survives earlier tests, so it is zeroed first.
		Constants.Silver = 0;
		string State() => $"{label.text} {label.transform.position.y} {Bonus.activeSelf} {Constants.Silver} {Player.GetComponent<AudioSource>().played.Count}";
		Walk(Bonus);
		Engine.Frame(0.5f);
		Bonus.GetComponent<Bonus>().value = 7;
		Walk(Bonus);
		// 50 plus 7 gives 57 silver, with one sound played per pickup.
		Assert.Equal("Silver 50 5808 False 57 2", State());
		Walk(Hints[0]);
		Player.GetComponent<BonusPickup>().CollectSound = null;
		Walk(Bonus);
		// With no clip, the third pickup still adds 7, giving 64, while the played count stays 2
		// and the label is back at its placed height.
		Assert.Equal("Silver 7 5616 False 64 2", State());
	}

	[Fact]
	public void ArrowLeadsThroughTheHintsThenToTheExit() {
		string State() => $"{arrow.transform.eulerAngles.y:0} {arrow.transform.eulerAngles.x:0} {arrow.startingDistance:0.00} {Exit.activeSelf} {arrow.ArrowColor.r}";
		for (int frame = 0; frame < 3; frame++)
			Engine.Frame(0.1f);
		Player.transform.position = new(0, 0, 5);
		Engine.Frame(0);
		// Yaw 0 and distance 10 fit hint 0 straight ahead at (0,0,10) from the origin.
		Assert.Equal("0 0 10.00 False 1.275", State());
		// Hint 1 is not active yet, so this touch is ignored.
		Hints[1].SendMessage("OnTriggerEnter", null);
		Walk(Hints[0]);
		Engine.Frame(0);
		// From hint 0 to hint 1 x and z both grow by 10, so yaw is 45, and the distance is the
		// square root of 204, 14.28.
		Assert.StartsWith("45 0 14.28 False", State());
		Walk(Hints[1]);
		Engine.Frame(0);
		Engine.Frame(0);
		// Toward the exit x falls by 20 while z holds, so Degrees turns -90 into 270; the distance
		// is the square root of 404, 20.10.
		Assert.StartsWith("270 0 20.10 True", State());
		arrow.targetObj = null;
		// With no assertion, this passes as long as a frame with a null target does not throw.
		Engine.Frame(0);
	}
}
