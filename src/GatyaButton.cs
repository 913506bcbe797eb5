using UnityEngine;

public class GatyaButton : MonoBehaviour {

	// ガチャの種類
	public int gatyaId;

	/// <summary>
	/// ガチャの種類を返す
	/// </summary>
	public int GetGatyaId () {
		return gatyaId;
	}

	/// <summary>
	/// ガチャの景品を渡す
	/// </summary>
	public void GetGatya () {
		Debug.Log("gatya " + gatyaId + ": prize");
	}
}
