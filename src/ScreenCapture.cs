/*
 * Captures the screen into a Texture2D after the next render. Take stores the callback and arms a
 * flag; OnPostRender, which Unity calls on a camera's GameObject, reads the full screen into a new
 * RGB texture, clears the flag and invokes the callback once.
 */
using UnityEngine;
using UnityEngine.Events;

public class ScreenCapture : MonoBehaviour
{
    public float maxScale = 1024;

    Texture2D texture;
    bool capture;
    public Texture2D Texture { get { return texture; } }
    UnityAction callback;

    public void Take(UnityAction callback)
    {
        // Any earlier capture is destroyed first, so a Texture read before is no longer usable.
        if (texture != null)
        {
            DestroyImmediate(texture);
        }
        this.callback = callback;
        capture = true;
    }

    void OnPostRender()
    {
        if (capture)
        {
            texture = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false, false);
            texture.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
            texture.Apply();
            capture = false;
            callback();
            callback = null;
        }
    }

    int m_max;
    int m_height;
    int m_width;

    public void Destroy()
    {
        if (texture != null) DestroyImmediate(texture);
        Destroy(this);
    }
}
