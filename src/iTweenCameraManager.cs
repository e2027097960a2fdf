/*
 * Plays iTweenEvent components on the target object by name, one public method per event. Each
 * call looks the event up again, so the names set up on target must match these strings exactly.
 */
using UnityEngine;

public partial class iTweenCameraManager : MonoBehaviour
{
    [SerializeField]
    private GameObject target;

	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    public void ViewDefault()
    {
        iTweenEvent.GetEvent(target, "ViewDefault").Play();
    }

    public void ViewZoomViewMode()
    {
        iTweenEvent.GetEvent(target, "ViewZoomViewMode").Play();
    }

    public void ViewModeZoomFace()
    {
        iTweenEvent.GetEvent(target, "ViewModeZoomFace").Play();
    }

    public void ViewZoomFace()
    {
        iTweenEvent.GetEvent(target, "ViewZoomFace").Play();
    }

    public void ViewZoomShoes()
    {
        iTweenEvent.GetEvent(target, "ViewZoomShoes").Play();
    }

    public void ViewZoomBags()
    {
        iTweenEvent.GetEvent(target, "ViewZoomBags").Play();
    }

    public void CameraWork1()
    {
        // Method and event names differ here: CameraWork1 plays GameCameraWork1.
        iTweenEvent.GetEvent(target, "GameCameraWork1").Play();
    }

    public void CameraWorkFinish()
    {
        iTweenEvent.GetEvent(target, "GameCameraWorkFinish").Play();
    }
}
