/*
 * Blinks the attached UI Image: opaque for three seconds of accumulated frame time, then hidden
 * for half a second, then repeating.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TapStart : MonoBehaviour {

	private float moveTime;
	private Image image;

	void Start () {
		image = GetComponent<Image>();
	}
	
	void Update () {
		moveTime += Time.deltaTime;
				
		var color = image.color;

		if(moveTime < 3.0f)
			// 透明度とかの処理。  
			color.a = 1f;
		else if(moveTime < 3.5f)
			color.a = 0;
		else
			moveTime = 0;

		image.color = color;

	}
}
