/*
 * Plays a gacha draw effect. OnIsStartAnim sets a flag, and Update then steps through nine frames
 * at six per second. After that it creates one ball offset from the camera, tagged with the gacha
 * button's id. Just over a second later it stops movement under GatyaGrp, resets, destroys the
 * ball and calls the button's GetGatya.
 */
using UnityEngine;

public class GatyaAnim : MonoBehaviour {

	// アニメーションする時間
	float animTime;

	// ボールを生成するカウント
	float createCount;

	// SpriteRendererコンポーネント取得用
	SpriteRenderer spriteRenderer;

	// アニメーションを始めるフラグ
	bool isStartAnim;

	// ボールのオブジェクトPrefab
	public GameObject ballObj;

	// ボール生成後の取得用
	GameObject ballData;

	// ボールの管理
	public Sprite[] ballSprite;

	// 演出アニメーションの管理用
	public Sprite[] gatyaAnimSprite = new Sprite[9];

	void Start () {
		// コンポーネント取得
		spriteRenderer = gameObject.GetComponent<SpriteRenderer>();
	}

	void Update () {
		if (isStartAnim) {
			// アニメーションする時間を追加
			animTime += Time.deltaTime;
			// 今どのアニメーションかをintにキャスト
			int spriteNumber = (int)(animTime * 6);
			// 演出アニメーションのコマ数が足りない場合
			if (spriteNumber < 9) {
				// For example, 0.9 seconds gives index 5, and index 9 is reached at 1.5 seconds.
				spriteRenderer.sprite = gatyaAnimSprite[spriteNumber];
			}
			// 演出アニメーションのコマ数が足りた場合
			else {
				// ボールを生成するカウントを追加
				createCount += Time.deltaTime;
				// もしボールの元のデータがなかったら
				if (ballData == null) {
					// ボールを生成
					ballData = Instantiate(ballObj, new Vector3(131 + Camera.main.transform.position.x, -160, 0), Quaternion.identity);
					// 生成したball情報にガチャボタンの情報を入れる
					ballData.GetComponent<Ball>().SetInit(GameObject.Find("gacha_button01").GetComponent<GatyaButton>().GetGatyaId());
				}
				// ボールを生成するカウントが１秒を超え生成しきったら
				if (createCount > 1) {
					GameObject.Find("GatyaGrp").BroadcastMessage("SetIsStartMove", false, SendMessageOptions.DontRequireReceiver);
					// 各フラグやカウント等を初期化
					createCount = 0;
					// Zeroing the timers lets the next OnIsStartAnim replay from frame 0.
					animTime = 0;
					isStartAnim = false;
					Destroy(ballData);
					GameObject.Find("gacha_button01").GetComponent<GatyaButton>().GetGatya();
				}
			}
		}
	}

	/// <summary>
	/// ボールの画像を返す
	/// </summary>
	/// <returns>The ball sprite.</returns>
	public Sprite GetBallSprite (int index) {
		// The index must be within ballSprite's bounds.
		return ballSprite[index];
	}

	/// <summary>
	/// ガチャアニメーションを動かす
	/// </summary>
	public void OnIsStartAnim () {
		isStartAnim = true;
	}
}
