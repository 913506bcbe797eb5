/*
 * Each test builds its own objects, advances simulated time with Time.Step and then checks
 * sprites, positions, image alpha, scale, sorting order or captured console output.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing.Security;
using Xunit;

// 場面は static なので、テストは一つのクラスで順に走らせる
public class GameTests {

	[Fact]
	public void GatyaPlaysFramesThenShowsBallAndGivesPrize () {
		var anim = Program.BuildGacha();
		var machine = anim.GetComponent<SpriteRenderer>();
		Camera.main.transform.position = new Vector3(10, 0, 0);
		var log = new StringWriter();
		// Console output is captured so the prize message with the button's gatyaId can be found
		// in it later.
		Console.SetOut(log);
		anim.OnIsStartAnim();
		// Half a second after the start, the machine shows frame index 3.
		Time.Step(0.5f);
		Assert.Same(anim.gatyaAnimSprite[3], machine.sprite);
		// At 1.5 s in total, the ball clone exists at (141, -160) and shows the second ball
		// sprite.
		Time.Step(1f);
		var ball = GameObject.Find("ball(Clone)");
		Assert.Equal("(141.00, -160.00, 0.00)", ball.transform.position.ToString());
		Assert.Same(anim.ballSprite[1], ball.GetComponent<SpriteRenderer>().sprite);
		// Another 0.1 s removes the ball and logs the prize for gatya 1.
		Time.Step(0.1f);
		Assert.True(ball == null);
		Assert.Contains("gatya 1", log.ToString());
		// A second start begins again from frame 0, and after two more seconds a ball is shown
		// again.
		anim.OnIsStartAnim();
		Time.Step(0.1f);
		Assert.Same(anim.gatyaAnimSprite[0], machine.sprite);
		Time.Step(0.9f);
		Time.Step(1f);
		Assert.False(GameObject.Find("ball(Clone)") == null);
	}

	[Fact]
	public void TapStartShowsThreeSecondsThenHidesHalfASecond () {
		var image = new GameObject("TapStart").AddComponent<Image>();
		image.gameObject.AddComponent<TapStart>();
		// Each pair is a step and the alpha expected after it: shown at 2.9 s, hidden at 3.1 s and
		// 3.6 s, shown again at 3.7 s.
		foreach (var (seconds, alpha) in new[] { (2.9f, 1f), (0.2f, 0f), (0.5f, 0f), (0.1f, 1f) }) {
			Time.Step(seconds);
			Assert.Equal(alpha, image.color.a);
		}
	}

	[Fact]
	public void CharaGrowsTowardTheFrontAndTurns () {
		var chara = new GameObject("chara");
		var renderer = chara.AddComponent<SpriteRenderer>();
		var scale = chara.AddComponent<SetCharaScale>();
		// After one step, height -22.5 gives scale 1.25 mirrored on x and sorting order 50.
		chara.transform.position = new Vector3(0, -22.5f, 0);
		Time.Step(0.1f);
		Assert.Equal("(-1.25, 1.25, 1.00)", chara.transform.localScale.ToString());
		Assert.Equal(50, renderer.sortingOrder);
		// Direction 1 makes x positive, and SetScale(200) gives scale 1 and order 0.
		scale.SetTextureDirec(1);
		scale.SetScale(200);
		Assert.Equal("(1.00, 1.00, 1.00)", chara.transform.localScale.ToString());
		Assert.Equal(0, renderer.sortingOrder);
	}

	[Fact]
	public void TangleHandsItsDataThroughTheObfuscator () {
		// The private static field is read by reflection and compared with what Data() returns.
		var data = typeof(GooglePlayTangle).GetField("data", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
		Assert.Equal(data, GooglePlayTangle.Data());
	}
}
