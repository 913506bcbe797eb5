/*
 * Sets this ball's sprite to the one that the GatyaAnim object returns for the given gatya id.
 */
using UnityEngine;

public class Ball : MonoBehaviour {

	/// <summary>
	/// ガチャに合わせたボールの画像を設定する
	/// </summary>
	public void SetInit (int gatyaId) {
		GetComponent<SpriteRenderer>().sprite = GameObject.Find("GatyaAnim").GetComponent<GatyaAnim>().GetBallSprite(gatyaId);
	}
}
