/*
 * Drives a photo camera with a single touch, captures the screen, and shows a confirmation panel
 * to save the shot. Each frame Update sets the field of view from the zoom slider. While a finger
 * is held down, the camera either pans, clamped to a fixed box, or rotates relative to its
 * rotation when the touch began; ChangeMode switches between the two. Capture takes the shot and
 * calls ShowConfirm, which hides the main canvas and shows the picture. SaveScreenshot writes a
 * timestamped PNG under external storage, optionally uploads it through CloudPictures, and then
 * closes the panel through CancelSave.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;


public partial class PhotoCameraController : MonoBehaviour
{
	[SerializeField]
	private Camera _camera;
    [SerializeField]
    private CloudPictures _cloudPictures;
	[SerializeField]
	private ScreenCapture _screenCapture;
	[SerializeField]
	private SoundEffectManager _soundMgr;
	[SerializeField]
	private Slider _zoomSlider;
	[SerializeField]
	private Toggle _tglUploadCloud;
	[SerializeField]
	private Image m_img;
	[SerializeField]
	private Text m_textConfirmMsg;
	[SerializeField]
	private Text m_textConfirmUlSNS;
	[SerializeField]
	private GameObject m_panelConfirm;
	[SerializeField]
	private GameObject m_mainCanvas;

	/// <summary>
	/// Zoom stops lowering the field of view once it is at or below maxFov, and Wide stops raising
	/// it once it is at or above minFov.
	/// </summary>
	public float maxFov;
	public float minFov;
	private float _defFov;
	private Vector3 _defPos;

	/// <summary>
	/// These hold the touch point, rotation and position from the moment a touch began; drags are
	/// measured from these values.
	/// </summary>
	private Vector2 touchPos;
	private Quaternion cameraRot;
	private Vector3 cameraPos;

	/// <summary>
	/// The screen size is read once in Start, so later resolution or orientation changes are not
	/// reflected in drag scaling.
	/// </summary>
	private float wid, hei, diag;
	private float tx, ty;

	public bool movePosition = true;

	void Start()
	{
		//カメラインスペースの取得
		wid = Screen.width;
		hei = Screen.height;
		diag = Mathf.Sqrt(Mathf.Pow(wid, 2) + Mathf.Pow(hei, 2));

		_defFov = _camera.fieldOfView;
		_defPos = _camera.gameObject.transform.position;

		//ゲーム開始時は確認画面を閉じておく
		m_img.enabled = false;
		m_panelConfirm.SetActive(false);
	}

	public void ChangeMode()
	{
		movePosition = !movePosition;
	}

    void Update()
    {
        // The slider value overwrites the field of view every frame, so changes made by Zoom or
        // Wide last only until the next Update.
        ZoomControl();

        // Only an exact single touch is handled; two or more fingers neither pan nor rotate.
        if (Input.touchCount == 1)
        {

            Touch touch = Input.GetTouch(0);

            if (touch.phase == TouchPhase.Began)
            {
                touchPos = touch.position;

                cameraRot = _camera.transform.rotation;
                cameraPos = _camera.transform.position;
            }
            else if ((touch.phase == TouchPhase.Moved) || (touch.phase == TouchPhase.Stationary))
            {
                if (movePosition)
                {

                    // The offset is measured from where the touch began and is added every frame,
                    // Stationary frames included, so holding a finger away from its start keeps
                    // the camera drifting. For example, 200 pixels right on a 1000-pixel-wide
                    // screen moves the camera 0.02 units per frame.
                    tx = (touch.position.x - touchPos.x) / wid * 0.1F;
                    ty = (touch.position.y - touchPos.y) / hei * 0.1F;

                    _camera.transform.position = new Vector3(
                    tx + _camera.transform.position.x,
                    ty + _camera.transform.position.y,
                    _camera.transform.position.z);

                    // The clamps run after each move, keeping x within -1.5 to 0 and y within 1.6
                    // to 2.5.
                    CorrectCameraPosX();
                    CorrectCameraPosY();
                }
                else
                {
                    tx = (touch.position.x - touchPos.x) / wid * 0.2F;
                    ty = (touch.position.y - touchPos.y) / hei * 0.2F;

                    // Resetting to the stored rotation first makes the turn absolute from the
                    // touch start, not accumulated each frame. A full-height drag gives ty 0.2,
                    // which is 18 degrees about world X.
                    _camera.transform.rotation = cameraRot;
                    _camera.transform.Rotate(new Vector3(90 * ty, -90 * tx, 0), Space.World);
                }

            }
        }
    }

    private void CorrectCameraPosX()
    {
        float correctX = _camera.transform.position.x;

        if (_camera.transform.position.x < -1.5F)
		{
            correctX = -1.5F;
		}
        else if (0.0F < _camera.transform.position.x)
		{
            correctX = 0.0F;
		}

        _camera.transform.position = new Vector3(
                correctX,
                _camera.transform.position.y,
                _camera.transform.position.z);
    }

    private void CorrectCameraPosY()
    {
        float correctY = _camera.transform.position.y;

        if (_camera.transform.position.y < 1.6F)
		{
            correctY = 1.6F;
		}
        else if (2.5F < _camera.transform.position.y)
		{
            correctY = 2.5F;
        }

        _camera.transform.position = new Vector3(
                _camera.transform.position.x,
                correctY,
                _camera.transform.position.z);
    }

    private void CorrectCameraRotY()
    {
        Debug.Log("y:" + _camera.transform.rotation.y);

        if (_camera.transform.rotation.y < 0.09F)
        {
            _camera.transform.rotation = new Quaternion(_camera.transform.rotation.x,
                                                        0.09F,
                                                        _camera.transform.rotation.z,
                                                        _camera.transform.rotation.w);
        }
        else if (0.05F < _camera.transform.rotation.y)
        {
            _camera.transform.rotation = new Quaternion(_camera.transform.rotation.x,
                                                        0.05F,
                                                        _camera.transform.rotation.z,
                                                        _camera.transform.rotation.w);
        }
    }

    private bool CheckRot_PlusY()
    {
        return !(0.05F < _camera.transform.rotation.y);
    }

    private bool CheckRot_MinusY()
    {
        return !(_camera.transform.rotation.y < 0.09F);
    }

    private void CorrectCameraRotX()
    {
        if (_camera.transform.rotation.y < -15F)
        {
            _camera.transform.rotation = new Quaternion(-15F,
                                                        _camera.transform.rotation.x,
                                                        _camera.transform.rotation.z,
                                                        _camera.transform.rotation.w);
        }
        else if (0 < _camera.transform.rotation.y)
        {
            _camera.transform.rotation = new Quaternion(-0F,
                                                        _camera.transform.rotation.x,
                                                        _camera.transform.rotation.z,
                                                        _camera.transform.rotation.w);
        }
    }

    public void Zoom()
    {
        // Each call steps the field of view by one degree at most, or by zero once the bound is
        // reached.
        _camera.fieldOfView -= _camera.fieldOfView <= maxFov ? 0F : 1F;
    }

    public void Wide()
    {
        _camera.fieldOfView += minFov <= _camera.fieldOfView ? 0F : 1F;
    }

    void ZoomControl()
    {
        _camera.fieldOfView = _zoomSlider.value;
    }

    public void OnCaptureButtonPush()
	{
        CaptureScreenAndroid.CaptureScreen(this);
	}

    /// <summary>
    /// ShowConfirm runs as a callback after the capture, while the shutter sound plays straight
    /// away.
    /// </summary>
    public void Capture()
    {
        //撮影(コールバックで確認画面を呼び出す)
        _screenCapture.Take(ShowConfirm);

		//サウンド
		_soundMgr.PlaySound_CameraShutter();
	}

	/// <summary>
	/// Only the English text is set here; in Japanese the labels keep their values from the scene.
	/// </summary>
	public void ShowConfirm()
	{
		//文章関係の処理
		if(!Common.StatusManager.LangJpn())
		{
			m_textConfirmMsg.text = "Do you save this picture?";
			m_textConfirmUlSNS.text = "Upload to Virtual SNS.";
		}


		//メインパネルを非表示、確認パネルを表示に切り替え
		m_mainCanvas.SetActive(false);

		//撮影した画像を確認パネルにのせる
		m_img.enabled = true;
        // The sprite wraps the capture's texture with a centred pivot; CancelSave destroys this
        // sprite but not _screenCapture.Texture.
        Sprite sprite = Sprite.Create(_screenCapture.Texture, new Rect(0, 0, _screenCapture.Texture.width, _screenCapture.Texture.height), new Vector2(0.5f, 0.5f));
        m_img.sprite = sprite;

		//確認パネルを表示
		m_panelConfirm.SetActive(true);
	}

	/// <summary>
	/// SaveScreenshot also ends by calling this, so both save and cancel leave the same state:
	/// image cleared and hidden, main canvas shown.
	/// </summary>
	public void CancelSave()
	{
		//サウンド
		_soundMgr.PlaySound_Cancel();

		//撮影した画像を削除
		Destroy(m_img.sprite);
		m_img.sprite = null;
		m_img.enabled = false;

		//確認パネルを非表示、メインパネルを表示に切り替え
		m_panelConfirm.SetActive(false);
		m_mainCanvas.SetActive(true);
	}

	/// <summary>
	/// This runs through Android's Java bridge to find external storage, so it depends on the
	/// Android player.
	/// </summary>
	public void SaveScreenshot()
    {
		//サウンド
		_soundMgr.PlaySound_Accept();

		//Var宣言
		string filename;
		string file;
		string dirpath = "";
	
		//PNG変換
		byte[] bytes = _screenCapture.Texture.EncodeToPNG();


		dirpath = string.Empty;

		using (var jc = new AndroidJavaClass("android.os.Environment"))
		{
			using (var env = jc.CallStatic<AndroidJavaObject>("getExternalStorageDirectory"))
			{
				dirpath = env.Call<String>("toString") + "/SweetDevil/";
			}
		}

		//保存先
		if (!Directory.Exists(dirpath))
        {
			Directory.CreateDirectory(dirpath);
        }

		//保存ファイル名
		DateTime date = DateTime.Now;
		// The name has one-second resolution, so two saves within the same second write to the
		// same path and the later file overwrites the earlier one.
		string strDate = date.ToString("yyyyMMddHHmmss");
		filename = "sweetdevil_" + strDate + ".png";
		file = Path.Combine(dirpath, filename);

        //クラウドに投稿する
        if (_tglUploadCloud.isOn)
        {
            // The upload starts asynchronously before the local write and reports its own result
            // through CloudPictures.
            _cloudPictures.SaveToCloud(bytes, filename);
        }

        //ローカルに保存
        File.WriteAllBytes(file, bytes);

		//確認画面終了
		CancelSave();
    }

	/// <summary>
	/// Captures through the ScreenshotCaptor coroutine into "Screenshot.png", and Callback only
	/// logs when it finishes.
	/// </summary>
	public void Capture2()
    {
        StartCoroutine(ScreenshotCaptor.Capture("Screenshot.png", Callback));
    }

	void Callback()
	{
		Debug.Log("撮影完了");
	}
}
