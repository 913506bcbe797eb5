// The start: plays the engine's part. It builds the scene, taps the gacha and steps frames.
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing.Security;

public static class Program {

	static void Main () {
		// BuildGacha sets up the camera, the machine, the ball template and the button, and
		// returns the machine's GatyaAnim.
		var anim = BuildGacha();
		var machine = anim.GetComponent<SpriteRenderer>();
		var image = new GameObject("TapStart").AddComponent<Image>();
		image.gameObject.AddComponent<TapStart>();
		var chara = new GameObject("chara");
		var charaRenderer = chara.AddComponent<SpriteRenderer>();
		chara.AddComponent<SetCharaScale>();
		anim.OnIsStartAnim();
		for (int frame = 0; frame < 40; frame++) {
			// The character starts at y 135 and drops 8 per frame, ending at -177 on frame 39, so
			// its logged scale and order can be watched across heights.
			chara.transform.position = new Vector3(0, 135 - frame * 8, 0);
			// Each frame advances the clock 0.1 s, so the loop covers 4 seconds.
			Time.Step(0.1f);
			// The ball copy is found only while it exists, and "-" is logged otherwise.
			var ball = GameObject.Find("ball(Clone)");
			Debug.Log(machine.sprite.name + " " + (ball == null ? "-" : ball.GetComponent<SpriteRenderer>().sprite.name)
				+ " " + image.color.a + " " + chara.transform.localScale + " " + charaRenderer.sortingOrder);
		}
		Debug.Log(GooglePlayTangle.Data().Length);
	}

	/// <summary>
	/// カメラとガチャの場面を作る
	/// </summary>
	public static GatyaAnim BuildGacha () {
		// Camera.main is set first, so code that reads it finds this camera.
		Camera.main = new GameObject("Main Camera").AddComponent<Camera>();
		var grp = new GameObject("GatyaGrp");
		var anim = new GameObject("GatyaAnim");
		anim.transform.parent = grp.transform;
		anim.AddComponent<SpriteRenderer>();
		var gatyaAnim = anim.AddComponent<GatyaAnim>();
		// Nine frames named gatya0 to gatya8 fill the existing array.
		for (int i = 0; i < 9; i++) gatyaAnim.gatyaAnimSprite[i] = new Sprite { name = "gatya" + i };
		gatyaAnim.ballSprite = new[] { new Sprite { name = "ball0" }, new Sprite { name = "ball1" } };
		gatyaAnim.ballObj = new GameObject("ball");
		gatyaAnim.ballObj.AddComponent<SpriteRenderer>();
		gatyaAnim.ballObj.AddComponent<Ball>();
		// This button's id 1 appears in the prize message.
		new GameObject("gacha_button01").AddComponent<GatyaButton>().gatyaId = 1;
		return gatyaAnim;
	}
}
