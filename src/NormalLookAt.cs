/*
 * Turns this object toward a target every frame while isLookAt is on. With a positive start delay,
 * the facing stays off until EnableLookAt runs after that delay.
 */
using UnityEngine;
using UnityEngine.UI;
using Common;

/// <summary>
/// メッセージボックス用
/// </summary>
public partial class NormalLookAt : MonoBehaviour
{
    // カメラの方向に関する設定   
    public bool isLookAt;
    /// <summary>
    /// Example: a delay of 2 turns isLookAt off at start and back on 2 seconds later; a delay of 0
    /// leaves the inspector value until the invoke runs.
    /// </summary>
    [SerializeField]
    private float m_delayOnStart;
    [SerializeField]
    private GameObject lookAtTarget;

    //// 開始時の処理 ////
    void Start()
    {
        // 停止待機時間が0秒を超えていたら
        if (0 < m_delayOnStart)
        {
            // 常にカメラの方向に設定するを停止
            isLookAt = false;
        }

        // カメラの方向に設定する
        Invoke("EnableLookAt", m_delayOnStart);
    }

    //// カメラの方向に設定する ////
    public void EnableLookAt()
    {
        // 常にカメラの方向に設定する
        isLookAt = true;
    }

    //// 更新処理 ////
    void Update()
    {
        if (isLookAt)
        {
            gameObject.transform.LookAt(lookAtTarget.transform);
        }
    }

}
