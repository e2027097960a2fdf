/*
 * Cycles an Image through a list of background sprites, one step per ChangeBackGround call, and
 * wraps back to the first.
 */
using UnityEngine;
using UnityEngine.UI;
using Common;

public class PhotoSpace : MonoBehaviour
{
    [SerializeField]
    private Image backGroundImage;

    [SerializeField]
    private Sprite[] backGroundSprites;

    private int _nowImageIdx;

    void Start()
    {}

    void Update()
    {}

    public void ChangeBackGround()
    {
        // Example: with 3 sprites, successive calls show 0, 1, 2, 0. With an empty array, the
        // index access below throws.
        if (backGroundSprites.Length <= _nowImageIdx)
        {
            _nowImageIdx = 0;
        }

        backGroundImage.sprite = backGroundSprites[_nowImageIdx];

        _nowImageIdx++;
    }
}
