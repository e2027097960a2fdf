/*
 * Sets the target frame rate at Start, with vsync turned off because Unity ignores targetFrameRate
 * while vsync is on. It then counts frames over windows of about one second and writes the count
 * to the label, e.g. "[FPS] 58", but only when the count has changed.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowFPS : MonoBehaviour
{
    public int targetFramerate;

    [SerializeField] private Text m_fpsLabel;

    private int frameCount = 0;
    private int oldFrame = 0;
    private float time = 0f;

    void Start()
    {
        Application.targetFrameRate = targetFramerate;
        QualitySettings.vSyncCount = 0;
    }

    void Update()
    {
        if (m_fpsLabel != null)
        {
            // フレーム数加算.
            frameCount++;

            // 前回Update時からの経過時間を取得し加算する.
            time += Time.deltaTime;
            if (time >= 1f)
            {

                if (oldFrame != frameCount)
                {
                    m_fpsLabel.text = "[FPS] " + frameCount;
                    oldFrame = frameCount;
                }

                frameCount = 0;
                time = 0.0f;
            }
        }
    }
}
