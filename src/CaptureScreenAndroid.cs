using System;
using System.Collections;
using System.IO;
using UnityEngine;

/// <summary>
/// Takes the screen as it is at the end of the frame and saves it as a PNG into the device's storage
/// folder (SweetDevil/), without the confirm panel. The owner runs the wait for the frame.
/// </summary>
public static class CaptureScreenAndroid
{
	public static void CaptureScreen(MonoBehaviour owner)
	{
		owner.StartCoroutine(Capture());
	}

	static IEnumerator Capture()
	{
		//描画が終わるのを待つ
		yield return new WaitForEndOfFrame();

		Texture2D texture = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false, false);
		texture.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
		texture.Apply();
		byte[] bytes = texture.EncodeToPNG();
		UnityEngine.Object.Destroy(texture);

		string dirpath = string.Empty;

		using (var jc = new AndroidJavaClass("android.os.Environment"))
		{
			using (var env = jc.CallStatic<AndroidJavaObject>("getExternalStorageDirectory"))
			{
				dirpath = env.Call<String>("toString") + "/SweetDevil/";
			}
		}

		if (!Directory.Exists(dirpath))
		{
			Directory.CreateDirectory(dirpath);
		}

		string filename = "sweetdevil_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".png";
		File.WriteAllBytes(Path.Combine(dirpath, filename), bytes);
	}
}
