/*
 * Plays level 1 through host commands and checks the paddle, the ball's launch, the bricks, the
 * falling items and the power-ups. Each test enters the level afresh. It reports contacts with hit
 * commands, since collisions are reported rather than computed. It then reads positions, scale,
 * velocity, score and sounds from the objects and from the printed output.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class LaunchAndPaddleTests : Play
{
	[Fact]
	public void BallRidesOnThePaddleUntilGoLaunchesIt()
	{
		Enter(1);
		Assert.Null(Find("btnpause"));
		Run("drag 2");
		// Dragging to x 2 carries the ball along, half a unit above the paddle's y of -4.
		Assert.Equal(2, Find("Ball").transform.position.x, 3);
		Assert.Equal(-3.5, Find("Ball").transform.position.y, 3);
		// Half a second after go, the ball has climbed above -3 and the pause button has taken the
		// go button's place.
		Run("tap button_go", "wait 0.5");
		Assert.True(Stt.runGame);
		Assert.Null(Find("button_go"));
		Assert.NotNull(Find("btnpause"));
		Assert.True(Find("Ball").transform.position.y > -3);
	}

	[Fact]
	public void PaddleFollowsThePointerAtFiveUnitsASecond()
	{
		Enter(1);
		Run("drag -10");
		// The paddle ends at -5 rather than at the pointer's -10, and keeps its y of -4.
		Assert.Equal(-5, Find("Tamchan").transform.position.x, 3);
		Assert.Equal(-4, Find("Tamchan").transform.position.y, 3);
	}
}

public class BrickTests : Play
{
	// Each hit takes the brick to its next stage; the last leaves its fruit.
	static readonly string[][] chains = {
		new[] { "cachua1", "cachua0(Clone)" },
		new[] { "cam2", "cam20(Clone)", "cam0(Clone)" },
		new[] { "chanh3", "chanh30(Clone)", "chanh31(Clone)", "chanh0(Clone)" },
		new[] { "bom1", "bom0(Clone)" },
	};

	/// <summary>
	/// For each stage but the last, reports a hit on it and checks that it is gone and its next
	/// stage exists. With bullets, a fresh one is spawned at (0, -3) before each hit, because each
	/// hit must leave none. For cam2, i = 0 expects brick_crack because 2 &lt; 3, and i = 1 expects
	/// brick_break because 3 &lt; 3 fails.
	/// </summary>
	void BreakAll(bool byBullet)
	{
		foreach (string[] chain in chains) {
			for (int i = 0; i + 1 < chain.Length; i++) {
				if (byBullet) {
					Spawn("Prefabs/object/shoot", 0, -3);
				}
				string sound = Run("hit " + (byBullet ? "shoot(Clone)" : "Ball") + " " + chain[i]);
				Assert.Null(Find(chain[i]));
				Assert.NotNull(Find(chain[i + 1]));
				Assert.Null(Find("shoot(Clone)"));
				if (!byBullet) {
					Assert.Contains(i + 2 < chain.Length ? "sound: brick_crack" : "sound: brick_break", sound);
				}
			}
		}
	}

	[Fact]
	public void BallBreaksEveryBrickThroughItsStagesAndBouncesOnWalls()
	{
		Enter(1);
		Run("tap button_go");
		BreakAll(false);
		Assert.Contains("sound: ball_bounce", Run("hit Ball thanhtrai"));
		Assert.Contains("sound: ball_bounce", Run("hit Ball Tamchan"));
	}

	[Fact]
	public void BulletBreaksBricksLikeTheBallAndIsGoneOnAnyContact()
	{
		Enter(1);
		// Bullets break bricks without go being tapped first.
		BreakAll(true);
		Spawn("Prefabs/object/shoot", 0, -3);
		Run("hit shoot(Clone) thanhtren");
		Assert.Null(Find("shoot(Clone)"));
	}

	[Fact]
	public void HelpBrickDropsOneOfTheFourPowerUps()
	{
		Enter(1);
		HashSet<string> drops = new HashSet<string>();
		// Each pass builds a new tagged brick and checks that it drops exactly one item. It then
		// destroys that item so the next pass again finds one. Across the 60 passes, all four
		// names must appear.
		for (int i = 0; i < 60; i++) {
			GameObject brick = new GameObject("gachtrogiup");
			brick.tag = "taggach";
			Run("hit Ball gachtrogiup");
			GameObject[] items = GameObject.FindGameObjectsWithTag("taghoaqua");
			Assert.Single(items);
			drops.Add(items[0].name);
			Object.Destroy(items[0]);
		}
		Assert.Equal(new HashSet<string> { "trogiupbandan(Clone)", "trogiupdaira(Clone)", "trogiupnganlai(Clone)", "trogiuptocdo(Clone)" }, drops);
	}
}

public class ItemTests : Play
{
	void Catch(string item)
	{
		// Spawns the item above the paddle, reports it touching the paddle and waits, after which
		// it must be gone.
		Spawn("Prefabs/qua/" + item, 0, 1);
		Run("hit Tamchan " + item + "(Clone)", "wait 0.3");
		Assert.Null(Find(item + "(Clone)"));
	}

	[Fact]
	public void CaughtFruitScoresFiftyAndAMissedItemIsRemoved()
	{
		Enter(1);
		Catch("cachua0");
		Assert.Equal(50, Stt.score);
		Assert.Equal("50/5", Find("score").GetComponent<GUIText>().text);
		// An item left untouched is still there after 2 seconds and gone after 3.
		Spawn("Prefabs/qua/cam0", 0, 0);
		Run("wait 2");
		Assert.NotNull(Find("cam0(Clone)"));
		Run("wait 1");
		Assert.Null(Find("cam0(Clone)"));
	}

	[Fact]
	public void CaughtBombCostsALife()
	{
		Enter(1);
		Run("tap button_go");
		Catch("bom0");
		Assert.Equal(2, Stt.life);
		// Losing the life removes life3 and brings the go button back.
		Assert.Null(Find("life3"));
		Assert.NotNull(Find("button_go"));
	}

	[Fact]
	public void WideningStopsOnceThePaddleIsTwoWide()
	{
		Enter(1);
		// Each catch multiplies the width by 1.5, from 1 to 1.5 to 2.25. At 2.25, already past 2,
		// the third catch changes nothing.
		foreach (float width in new[] { 1.5f, 2.25f, 2.25f }) {
			Catch("trogiupdaira");
			Assert.Equal(width, Find("Tamchan").transform.localScale.x, 3);
		}
	}

	[Fact]
	public void NarrowingStopsAtATenth()
	{
		Enter(1);
		// Each catch halves the width. Since 0.0625 is under a tenth, the fifth catch leaves it as
		// it is.
		foreach (float width in new[] { 0.5f, 0.25f, 0.125f, 0.0625f, 0.0625f }) {
			Catch("trogiupnganlai");
			Assert.Equal(width, Find("Tamchan").transform.localScale.x, 4);
		}
	}

	[Fact]
	public void SpeedUpMakesTheBallHalfAgainAsFast()
	{
		Enter(1);
		Run("tap button_go");
		float speed = Find("Ball").GetComponent<Rigidbody2D>().velocity.y;
		Catch("trogiuptocdo");
		Assert.Equal(speed * 1.5f, Find("Ball").GetComponent<Rigidbody2D>().velocity.y, 3);
	}

	[Fact]
	public void ShootingFiresTwoBulletsEveryFifthOfASecondForFifteenSeconds()
	{
		Enter(1);
		Run("tap button_go");
		Catch("trogiupbandan");
		Assert.True(Stt.shoot);
		// Catch ends 0.3 s after the hit. 0.6 more gives 0.9 s with no bullets, and 0.2 more gives
		// 1.1 s, past the first pair at 1.0.
		Run("wait 0.6");
		Assert.Empty(Bullets());
		Run("wait 0.2");
		Assert.Equal(new[] { -0.2f, 0.8f }, Bullets().ConvertAll(b => b.transform.position.x));
		Run("wait 0.2");
		// At 1.3 s the pairs from 1.0 and 1.2 exist.
		Assert.Equal(4, Bullets().Count);
		// The first pair has flown up 1.5 units, at 5 units a second.
		Assert.Equal(-2.5f, Bullets()[0].transform.position.y, 1);
		// 14 more seconds reaches 15.3 s: (15.0 - 1.0) / 0.2 + 1 = 71 pairs, which is 142 bullets.
		Run("wait 14");
		Assert.False(Stt.shoot);
		// Pairs at 1.0, 1.2 ... 15.0 seconds, then none.
		Assert.Equal(142, Bullets().Count);
		Run("wait 1");
		// The count holds a further second later, so no more pairs appear.
		Assert.Equal(142, Bullets().Count);
	}

	static List<GameObject> Bullets()
	{
		// Bullets are found by clone name among every object the engine holds.
		return Engine.objects.FindAll(o => o.name == "shoot(Clone)");
	}
}
