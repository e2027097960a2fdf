/*
 * Coroutine that saves a screenshot with Unity's CaptureScreenshot, then polls once per frame for
 * the file under persistentDataPath. It waits up to 2 seconds of scaled frame time before logging
 * a warning, and runs the callback either way.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public static class ScreenshotCaptor
{
    public static IEnumerator Capture(string imageName = "image.png", System.Action callback = null)
    {
        var imagePath = imageName;

        imagePath = Path.Combine(Application.persistentDataPath, imageName);

        // Removing any old file first means the existence check below can only see the new
        // screenshot.
        File.Delete(imagePath);

        UnityEngine.ScreenCapture.CaptureScreenshot(imageName);

        // 念のためのタイムアウト設定
        float latency = 0f;
        float latencyLimit = 2f;

        // Screenshotが保存される予想場所からのスキャン
        while (latency < latencyLimit)
        {
            if (File.Exists(imagePath))
            {
                break;
            }

            // 待機時間の加算
            latency += Time.deltaTime;
            yield return null;
        }

        // 時間経過
        if (latency >= latencyLimit)
        {
            Debug.LogWarning("待機時間が上限に達しました！正常にスクリーンショットが保存できていません！");
        }

        if (callback != null)
        {
            callback();
        }
    }
}
