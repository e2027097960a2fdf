/*
 * Moves an eye object along its local z axis away from the local position captured at Start. While
 * isRandomMove is set, a coroutine shifts it right or left by a random distance between
 * minDistance and maxDistance for lookInterval seconds. It then recentres and waits nextInterval
 * seconds. Update restores the starting rotation every frame and recentres the eye whenever
 * isRandomMove is off.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class EyeLookAtMover : MonoBehaviour
{
    // Public変数
    public float minDistance = 0.05f;
    public float maxDistance = 0.2f;
    public float nextInterval = 3f;
    public float lookInterval = 2f;
    public bool isRandomMove;

    // Private変数
    private Vector3 _defPos;
    private Quaternion _defRot;

    // smoothDampのためのもの
    private float _velocity_X = 0;
    private float _velocity_Y = 0;
    private float _velocity_Z = 0;

    // Use this for initialization
    private void Start()
    {
        _defPos = this.gameObject.transform.localPosition;
        _defRot = this.gameObject.transform.localRotation;
        // The loop checks isRandomMove only at its start and between cycles, so if the flag is off
        // at Start it ends at once, and setting it later does not restart it.
        StartCoroutine(Looking());
    }

    // Update is called once per frame
    private void Update()
    {
        this.gameObject.transform.localRotation = _defRot;

        if (!isRandomMove)
        {
            LookStraight();
        }
    }

    private IEnumerator Looking()
    {
        while (isRandomMove)
        {
            // Random.Range(1, 9) yields 1 to 8: 7 or 8 looks right, 4 to 6 looks left, and 1 to 3
            // stays straight, odds of 2, 3 and 3 in 8.
            int rnd = Random.Range(1, 9);
            if (7 <= rnd)
            {
                LookRight();
                yield return new WaitForSeconds(lookInterval);
            }
            else if (4 <= rnd)
            {
                LookLeft();
                yield return new WaitForSeconds(lookInterval);
            }
            LookStraight();
            yield return new WaitForSeconds(nextInterval);
        }
    }

    private void LookRight()
    {
        float dis = Random.Range(minDistance, maxDistance);
        this.gameObject.transform.localPosition = new Vector3(_defPos.x, _defPos.y, _defPos.z - dis);
    }

    private void LookLeft()
    {
        float dis = Random.Range(minDistance, maxDistance);
        this.gameObject.transform.localPosition = new Vector3(_defPos.x, _defPos.y, _defPos.z + dis);
    }

    private void LookStraight()
    {
        this.gameObject.transform.localPosition = new Vector3(_defPos.x, _defPos.y, _defPos.z);
    }

    private void doMoving(Vector3 target)
    {
        // Eases each axis toward target with a 1.5 second smoothing time, carrying per-axis
        // velocities in the fields between calls.
        this.gameObject.transform.localPosition = new Vector3(Mathf.SmoothDamp(this.gameObject.transform.localPosition.x, target.x, ref _velocity_X, 1.5f),
            Mathf.SmoothDamp(this.gameObject.transform.localPosition.y, target.y, ref _velocity_Y, 1.5f),
            Mathf.SmoothDamp(this.gameObject.transform.localPosition.z, target.z, ref _velocity_Z, 1.5f));
    }
}
