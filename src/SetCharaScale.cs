/*
 * Scales the sprite and sets its draw order from a Y position, so objects lower on screen look
 * bigger and draw in front. Update uses the transform's own Y; SetScale takes a Y from the caller.
 */
using UnityEngine;

public class SetCharaScale : MonoBehaviour
{
    const float moveMaxY = 135f;
    const float moveMinY = -180f;
    const float scaleRate = 0.5f;
    SpriteRenderer spriteRenderer;
    const int orderMax = 100;
    public float scaleMinY = 1f;
    float faceDirc = -1f;

    void Start()
    {
        spriteRenderer = GetComponent<SpriteRenderer>();
    }
    // Update is called once per frame
    public void Update()
    {
        //移動に要する距離
        float range = Mathf.Abs(moveMaxY - moveMinY);
        //拡大・縮小率
        float rate = 1f - (transform.position.y + Mathf.Abs(moveMinY)) / range;
        // With range 315, Y=135 gives rate 0, Y=-180 gives 1, and Y=-22.5 gives 0.5. Values
        // outside that band are clamped.
        rate = Mathf.Clamp(rate, 0f, 1f);

        // The X scale takes the sign of faceDirc to mirror the sprite. Z stays at scaleMinY.
        transform.localScale = new Vector3((scaleMinY + rate * scaleRate) * faceDirc, scaleMinY + (rate * scaleRate), scaleMinY);

        // Update is public and may run before Start has cached the renderer.
        if (spriteRenderer == null){
            spriteRenderer = GetComponent<SpriteRenderer>();
        }

        // Rate 0.5 gives sorting order 50.
        spriteRenderer.sortingOrder = (int)(rate * orderMax);
    }
    /// <summary>
    /// 画像の向きを変える
    /// </summary>
    /// <param name="dirc">正：右向き・負：左向き</param>
    public void SetTextureDirec(float dirc)
    {
        faceDirc = dirc;
    }

    /// <summary>
    /// カメラの微小移動・拡大縮小に対応する
    /// </summary>
    /// <param name="positionY">プレイヤーのY座標</param>
    public void SetScale(float positionY)
    {
        //移動に要する距離
        float range = Mathf.Abs(moveMaxY - moveMinY);
        //拡大・縮小率
        float rate = 1f - (positionY + Mathf.Abs(moveMinY)) / range;
        rate = Mathf.Clamp(rate, 0f, 1f);

        transform.localScale = new Vector3((scaleMinY + rate * scaleRate) * faceDirc, scaleMinY + (rate * scaleRate), scaleMinY);

        // Here the renderer must already be cached by Start or Update.
        spriteRenderer.sortingOrder = (int)(rate * orderMax);

        Debug.Log(transform.localScale);
    }
}
