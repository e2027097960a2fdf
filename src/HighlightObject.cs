/*
 * Animates the object it sits on with iTween: Start records the starting position and scale, then,
 * by flag, starts a looping scale pulse, endless rotation about z, x or y, and a back-and-forth
 * move. Each rotation handler names itself as its tween's oncomplete callback, so every finished
 * tween calls it again to pick the next target angle.
 */
using UnityEngine;

/// <summary>
/// ハイライトさせるオブジェクトに付与するスクリプト
/// </summary>
public partial class HighlightObject : MonoBehaviour
{
    
    /// <summary>
    /// 自動でハイライト
    /// </summary>
    public bool autoHighlight = false;

    //表示時に拡縮するか
    public bool isScale = true;

    //ハイライトで広がるサイズ割合
    public float highLightScale = 1.1f;

    //拡縮させるインターバル
    public float highLightInterval = 0.5f;


    /// <summary>
    /// 回転させるか
    /// </summary>
    public bool isRotate = false;
    public bool isRotateX = false;
    public bool isRotateY = false;

    /// <summary>
    /// 上下動するか
    /// </summary>
    public bool autoUpDown = false;

    /// <summary>
    /// Seconds for each rotation tween; each tween turns to the next target angle of 180 or 360
    /// degrees.
    /// </summary>
    public float rotateTime = 2f;
    /// <summary>
    /// Offset passed to iTween.MoveBy along x; the move runs over 0.7 seconds and ping-pongs back.
    /// </summary>
    public float upDownRange = -2f;

    private Vector3 _defPos;
    /// <summary>
    /// Captured once in Start; Highlight scales from this value, so later calls pulse around the
    /// starting scale, not the current one.
    /// </summary>
    private Vector3 _defScale;



    // Start is called before the first frame update
    void Start()
    {
        //　位置、拡縮を記憶
        _defPos = gameObject.transform.position;
        _defScale = gameObject.transform.localScale;

        if (autoHighlight)
        {
            Highlight();
        }
        if (isRotate)
        {
            OnCompletionHalfRoundHandler();
        }
        if (isRotateX)
        {
            OnCompletionHalfRoundHandlerX();
        }
        if (isRotateY)
        {
            OnCompletionHalfRoundHandlerY();
        }
        if (autoUpDown)
        {
            UpDown();
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Highlight()
    {
        // Runs only when the object is active and isScale is set; e.g. a start scale of 2 with
        // highLightScale 1.1 pulses x and y toward 2.2 and back, each leg taking highLightInterval
        // seconds.
        if (gameObject.activeSelf && isScale)
        {

            iTween.ScaleTo(gameObject,
              iTween.Hash(
                  "scale", new Vector3(_defScale.x * highLightScale, _defScale.y * highLightScale, 0),
                  "time", highLightInterval,
                  "loopType", "pingPong",
                  "easetype", iTween.EaseType.easeInOutCubic
                  )
              );
        }


    }

    /// <summary>
    /// 回転させ続ける
    /// </summary>
    void OnCompletionHalfRoundHandler()
    {
        // The first call targets 180 degrees; the callback switches to 360 once the half turn is
        // reached, so a full turn takes two tweens.
        float _setAngle = 180;
        // localRotation is a quaternion, so its z component never exceeds 1 for a unit quaternion;
        // it reaches 1 only at exactly 180 degrees, which switches the target to 360.
        if (gameObject.transform.localRotation.z >= 1)
        {
            _setAngle = 360;
        }

        iTween.RotateTo(gameObject,
            iTween.Hash(
                "z", _setAngle,
                "time", rotateTime,
                "loopType", "loop",
                "islocal", true,
                "easetype", iTween.EaseType.linear,
                "oncomplete", "OnCompletionHalfRoundHandler"
                )
            );
    }

    void OnCompletionHalfRoundHandlerX()
    {
        // Same half-turn check as the z handler, read from the x component of the rotation
        // quaternion.
        float _setAngle = 180;
        if (gameObject.transform.localRotation.x >= 1)
        {
            _setAngle = 360;
        }

        iTween.RotateTo(gameObject,
            iTween.Hash(
                "x", _setAngle,
                "time", rotateTime,
                "loopType", "loop",
                "islocal", true,
                "easetype", iTween.EaseType.linear,
                "oncomplete", "OnCompletionHalfRoundHandlerX"
                )
            );
    }

    void OnCompletionHalfRoundHandlerY()
    {
        // Same check on the y component.
        float _setAngle = 180;
        if (gameObject.transform.localRotation.y >= 1)
        {
            _setAngle = 360;
        }

        iTween.RotateTo(gameObject,
            iTween.Hash(
                "Y", _setAngle,
                "time", rotateTime,
                "loopType", "loop",
                "islocal", true,
                "easetype", iTween.EaseType.linear,
                "oncomplete", "OnCompletionHalfRoundHandlerY"
                )
            );
    }

    public void UpDown()
    {
        // Skipped while the object is inactive, so no move starts.
        if (gameObject.activeSelf)
        {
            iTween.MoveBy(gameObject,
                iTween.Hash(
                "x", upDownRange,
                "time", 0.7f,
                "easeType", iTween.EaseType.easeInOutSine,
                "loopType", "pingPong"
                ));
        }
    }




}
