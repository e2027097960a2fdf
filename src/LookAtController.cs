/*
 * Turns this object each frame toward either the main camera or a configured default target, and
 * keeps its local position pinned to where it started. Update reads the two synced flags, isLookAt
 * and isLookAtMe, to choose the mode. The public setters only change those flags, and the rotation
 * follows on later frames. The two smooth paths share one pair of SmoothDamp velocities, while the
 * bone path snaps straight to the target angles.
 */
using UnityEngine;
using UnityEngine.UI;
using Common;
using UnityEngine.Networking;

public partial class LookAtController : NetworkBehaviour
{
    public bool isBone;
    public float lookSpeed;
    public float returnSpeed;
    [SyncVar]
    [SerializeField]
    public bool isLookAt;
    [SyncVar]
    [SerializeField]
    public bool isLookAtMe;
    public float maximumRotateSpeed;
    public float minimumTimeToReachTarget;
    /// <summary>
    /// Pitch and yaw velocities that SmoothDampAngle carries from frame to frame. doLooking and
    /// doNoLooking both write them, so a mode switch starts from the current angular speed.
    /// </summary>
    private float _velocity_X;
    private float _velocity_Y;
    private Quaternion _defaultRot ; // defalut rotation values
    private Vector3 _defaultPos;
    private GameObject self;
    [SerializeField]
    private GameObject lookAtDefaultTarget;

    /// <summary>
    /// The setter goes through SetSyncVar with dirty bit 2u, which marks isLookAtMe for network
    /// sync as well as assigning it.
    /// </summary>
    public bool NetworkisLookAtMe { get { return isLookAtMe; } set { SetSyncVar(value, ref isLookAtMe, 2u); } }

    void Start()
    {
        self = this.gameObject;
        // default
        _defaultPos = self.transform.localPosition;
        _defaultRot = self.transform.localRotation;

    }

    void Update()
    {
        // Resetting the local position every frame holds the object at the offset recorded in
        // Start.
        self.transform.localPosition = _defaultPos;

        // When both flags are false nothing runs, so the object keeps the rotation it last had.
        if (isLookAt)
        {
            if (isLookAtMe)
            {
                LookAtMe(); // Camera.main.gameObject == (Player)
            }
            else// LookAtDefaultTarget
            {
                if (isBone)
                {
                    doNoLookingBone();
                }
                else
                {
                    // default function
                    doNoLooking();
                }
            }
        }
        else if (isLookAtMe)
        {
            // LookAtMe also sets isLookAt, so from the next frame Update takes the first branch
            // instead.
            LookAtMe();
        }
    }

    // Initialization
    public void Init()
    {
        isLookAt = false;
        isLookAtMe = false;

    }

    // Trigger on
    public void SetLookAt()
    {
        isLookAt = true;
        isLookAtMe = false;

    }

    /// <summary>
    /// Because this is a UNET Command, the body runs on the server, which clears the two SyncVars
    /// there so they reach clients.
    /// </summary>
    [Command]
    public void CmdInit()
    {
        isLookAt = false;
        isLookAtMe = false;


    }

    /// <summary>
    /// Target angles come from LookRotation toward the target. SmoothDampAngle crosses the 0/360
    /// wrap the short way, so moving from 350 to 10 degrees turns 20 degrees, not 340. Roll is
    /// kept, and the smoothing time is fixed at 0.1 seconds.
    /// </summary>
    void doLooking(GameObject target)
    {
        // Target eulerAngles
        Vector3 trgt = (Quaternion.LookRotation(target.transform.position - self.transform.position)).eulerAngles;
        
        // Now eulerAngles
        Vector3 cnow = self.transform.rotation.eulerAngles;

        // Set rotation
        self.transform.rotation = Quaternion.Euler(
            Mathf.SmoothDampAngle(cnow.x, trgt.x, ref this._velocity_X, 0.1f),
            Mathf.SmoothDampAngle(cnow.y, trgt.y, ref this._velocity_Y, 0.1f),
            cnow.z
            );

    }

    /// <summary>
    /// Uses the same smoothing as doLooking, but aims at lookAtDefaultTarget and uses
    /// minimumTimeToReachTarget as the smoothing time. That target must be assigned.
    /// </summary>
    void doNoLooking()
    {
        // Target eulerAngles
        Vector3 trgt = (Quaternion.LookRotation(lookAtDefaultTarget.transform.position - self.transform.position)).eulerAngles;
        
        // Now eulerAngles
        Vector3 cnow = self.transform.rotation.eulerAngles;

        // Set rotation
        self.transform.rotation = Quaternion.Euler(
            Mathf.SmoothDampAngle(cnow.x, trgt.x, ref this._velocity_X, minimumTimeToReachTarget),
            Mathf.SmoothDampAngle(cnow.y, trgt.y, ref this._velocity_Y, minimumTimeToReachTarget),
            cnow.z
            );

    }

    /// <summary>
    /// Applies the target pitch and yaw in one step with no smoothing, keeping the roll read from
    /// the current world rotation.
    /// </summary>
    private void doNoLookingBone()
    {
        // Target eulerAngles
        Vector3 trgt = (Quaternion.LookRotation(lookAtDefaultTarget.transform.position - self.transform.position)).eulerAngles;
        
        // Now eulerAngles
        Vector3 cnow = self.transform.rotation.eulerAngles;

        // Bone method
        self.transform.localEulerAngles = new Vector3(trgt.x, trgt.y, cnow.z);
    }

    /// <summary>
    /// A bone-style snap like doNoLookingBone, but toward the given target instead of the default
    /// one.
    /// </summary>
    private void doLookingBone(GameObject target)
    {
        // Target eulerAngles
        Vector3 trgt = (Quaternion.LookRotation(target.transform.position - self.transform.position)).eulerAngles;
        
        // Now eulerAngles
        Vector3 cnow = self.transform.rotation.eulerAngles;

        // Bone method
        self.transform.localEulerAngles = new Vector3(trgt.x, trgt.y, cnow.z);
    }

    public bool GetLookMe()
    {

        return isLookAtMe;
    }

	public bool IsLookAtAllNone ()
	{
		return (!isLookAt && !isLookAtMe);
	}

    /// <summary>
    /// Camera.main returns null when no camera carries the MainCamera tag, and the gameObject
    /// access then throws.
    /// </summary>
    public void LookAtMe()
    {
        isLookAt = true;
        isLookAtMe = true;

        // default version
        doLooking(Camera.main.gameObject);
    }

    /// <summary>
    /// Only changes flags; Update takes the default-target path from the next frame.
    /// </summary>
    public void LookAtDefault()
    {
        isLookAt = true;
        isLookAtMe = false;
    }

    public void LookAt_ON()
    {
        isLookAt = true;
    }

    public void LookAtAllNone()
    {
        isLookAt = false;
        isLookAtMe = false;
    }

    public void ReturnSoon()
    {

    }

    public void NoticeSoon()
    {

    }

    private void UNetVersion()
    {

    }

}
