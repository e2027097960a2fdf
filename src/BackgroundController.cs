/*
 * Scrolls the material's main texture sideways over time, wrapping the offset into 0–1.
 */
using UnityEngine;

public class BackgroundController : MonoBehaviour
{
    public float speed = 0.2f;

    void Start ()
    {	
	}
	
	void Update ()
    {
        // With speed 0.2 at 7 s, 1.4 wraps to 0.4.
        float offset = Mathf.Repeat(Time.time * speed, 1);
        Vector2 textureOffset = new Vector2(offset, 0);
        GetComponent<Renderer>().sharedMaterial.SetTextureOffset("_MainTex", textureOffset);
	}
}
