/*
 * Pages through uploaded pictures one at a time, newest first, and uploads new ones. Paging moves
 * _nowIndex and calls LoadPictures, which removes the shown picture and looks in the shared
 * CachePictures store. On a miss, LoadOneImage queries for the single file at that offset,
 * downloads it and turns the bytes into a sprite in SetBytes. SetPictureToList then caches the
 * sprite and shows it only if its index is still current. Status text goes to textLoadInfo and is
 * cleared two seconds later through ClearInfo.
 */
using System.Collections.Generic;
using NCMB;
using UnityEngine;
using UnityEngine.UI;


public partial class CloudPictures : MonoBehaviour
{
	[SerializeField]
	private Text textTitle;
	[SerializeField]
	private Text textWarning;
	[SerializeField]
	private Text textLoadInfo;
	[SerializeField]
	private GameObject picturePrefab;
	[SerializeField]
	private GameObject list;

    /// <summary>
    /// The cache is shared with every other user of the CachePictures singleton, so Refresh here
    /// also empties it for them.
    /// </summary>
    CachePictures m_cache;
	int m_max, m_height, m_width;
    int _nowIndex;

    public float maxScale = 1024;

    void Start()
	{
        // These scale the screen so its longer side becomes maxScale. For example, 1920x1080 gives
        // m_max 1920, m_width 1024 and m_height (int)(1024*1080/1920) = 576.
        m_max = Mathf.Max(Screen.width, Screen.height);
        m_width = (int)(maxScale * Screen.width / m_max);
        m_height = (int)(maxScale * Screen.height / m_max);

        if (!(textTitle == null))
        {
			textTitle.text = Common.StatusManager.LangJpn() ? "投稿された画像" : "Other player Upload Pictures.";
		}
		textWarning.text = Common.StatusManager.LangJpn() ? "Wifi環境での閲覧をお勧めします。" : "Use Wifi recommend.";
        m_cache = SingletonMonoBehaviour<CachePictures>.Instance;

        // -1 means no page has been chosen yet, and PictureRefresh sets it to 0.
        _nowIndex = -1;

        ClearInfo();
    }

	void Update()
	{
	}


    /// <summary>
    /// Emptying the cache first forces every page to be fetched again from the cloud.
    /// </summary>
    public void PictureRefresh()
    {
        m_cache.Refresh();
        _nowIndex = 0;
		textLoadInfo.text = Common.StatusManager.LangJpn() ? "最新データを取得中..." : "Now Refreshing.";
        LoadPictures(_nowIndex);
    }

    public void LoadNextPictures()
    {
        // There is no upper bound here; running past the oldest picture is caught in LoadOneImage,
        // which steps the index back.
        _nowIndex++;
        LoadPictures(_nowIndex);
    }

    public void LoadPreviousPictures()
    {
        // Index 0 is the newest picture, so paging back from it only shows the notice.
        if (_nowIndex <= 0)
        {
            _nowIndex = 0;
			textLoadInfo.text = Common.StatusManager.LangJpn() ? "この画像が最新です。" : "This is Latest picture.";
            // Invoke finds ClearInfo by its name as a string, so renaming that method silently
            // stops the notice from clearing.
            Invoke("ClearInfo", 2F);
            return;
        }

        _nowIndex--;
        LoadPictures(_nowIndex);
    }


	private void ClearInfo()
	{
        textLoadInfo.text = string.Empty;
    }

    /// <summary>
    /// Fetches offsets 0 and 1 without moving _nowIndex; each picture is cached and shown only if
    /// its offset matches the current index.
    /// </summary>
    public void LoadPictres()
    {
        const uint LOAD_RANGE = 2;

        for (int i = 0; i < LOAD_RANGE; ++i)
        {
            LoadOneImage(i);
        }
    }

    //画像をリストに格納する
    public void SetPictureToList(List<Sprite> sprites)
    {
        for (int i = 0; i < sprites.Count; i++)
        {
            // The prefab needs an Image component, because GetComponent<Image>() below is
            // dereferenced without a check.
            GameObject beFilled = Instantiate(picturePrefab);
            beFilled.transform.SetParent(list.transform, false);

            beFilled.transform.GetComponent<Image>().sprite = sprites[i];
        }
    }

    public void SetPictureToList(Sprite sprite, int index)
    {
        m_cache.SetCloudPictures(index, sprite);
        // A picture that arrives after the player has paged on is kept for its page, not shown.
        if (index != _nowIndex)
            return;

        GameObject beFilled = Instantiate(picturePrefab);
        beFilled.transform.SetParent(list.transform, false);

        beFilled.transform.GetComponent<Image>().sprite = sprite;
    }

    //新規のものを引っ張ってくる
    void LoadPictures(int index)
    {
        // Only the first child is destroyed, which relies on the list showing one picture at a
        // time.
        if (1 <= list.transform.childCount)
        {
            Destroy(list.transform.GetChild(0).gameObject);
        }

        textWarning.text = string.Empty;

        // A cached sprite is shown at once with no network call; otherwise one file is fetched for
        // this index.
        Sprite picture = m_cache.GetCloudPictures(index);

        if (picture == null)
            LoadOneImage(index);
        else
            SetPictureToList(picture, index);

    }

    public void LoadOneImage(int index)
	{
		textLoadInfo.text = Common.StatusManager.LangJpn() ? "画像を取得中です..." : "Search Pictures...";

        NCMBQuery<NCMBFile> query = NCMBFile.GetQuery();
        // With results ordered by descending createDate, skipping index entries and taking one
        // returns the index-th newest file.
        query.Skip = index;
        query.Limit = 1;
        query.OrderByDescending("createDate");

        // The callback captures index, not _nowIndex, so a late reply is cached under the page it
        // was asked for.
        query.FindAsync((List<NCMBFile> objList, NCMBException error) =>
        {
            if (error != null)
            {
                textLoadInfo.text = "Search failed...";
				textLoadInfo.text = Common.StatusManager.LangJpn() ? "画像の検索に失敗しました。" : "Search failed...";
                Invoke("ClearInfo", 2F);
            }
            else if (objList.Count == 0 && 0 < index)
            {
                //一番古い画像の次：一番古い画像に戻す
                _nowIndex = index - 1;
                // An empty result past index 0 means the request went beyond the oldest file, so
                // the index drops by one and that page is reloaded, usually from the cache. At
                // index 0 an empty list falls through to the loop below, which then does nothing.
                textLoadInfo.text = Common.StatusManager.LangJpn() ? "この画像が一番古い画像です。" : "This is the oldest picture.";
                Invoke("ClearInfo", 2F);
                LoadPictures(_nowIndex);
            }
            else
            {
                // Limit is 1, so at most one file is downloaded per call.
                foreach (NCMBFile ncmbFile in objList)
                {
                    //ファイルをダウンロードする
                    ncmbFile.FetchAsync((byte[] fileData, NCMBException e) =>
                    {
                        if (e != null)
                        {
                            //失敗
                            textLoadInfo.text = "Get failed...";
							textLoadInfo.text = Common.StatusManager.LangJpn() ? "画像の取得に失敗しました。" : "Get failed...";
                            Invoke("ClearInfo", 2F);
                        }
                        else
                        {
                            //成功
                            textLoadInfo.text = string.Empty;
							// Index is passed on so that the decoded sprite is cached under the
							// page it was requested for.
							SetBytes(fileData, index);
                        }
                    });
                }
            }
        });
    }

    //バイトデータからSpriteに変換。格納
    void SetBytes(byte[] b, int index)
    {

        Texture2D tex;
        // LoadImage resizes the texture to the decoded image, so these starting dimensions do not
        // limit the picture.
        tex = new Texture2D(380, 608, TextureFormat.ARGB32, false, false);

        tex.LoadImage(b);
        // The sprite covers the whole decoded texture and has its pivot at the bottom-left corner.
        Sprite sprite = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), Vector2.zero);
        SetPictureToList(sprite, index);

        // This frees assets that nothing references any more, such as sprites of destroyed list
        // entries; cached sprites stay referenced by the dictionary.
        Resources.UnloadUnusedAssets();
    }

    /// <summary>
    /// The upload runs asynchronously and only reports its outcome in textLoadInfo; it does not
    /// refresh or reload the list.
    /// </summary>
    public void SaveToCloud(byte[] bytes, string name)
    {
        //アップロード
        NCMBFile file = new NCMBFile(name, bytes);
		textLoadInfo.text = Common.StatusManager.LangJpn() ? "ゲーム内SNSに画像を投稿中です…" : "Now uploading picture to SNS...";

        file.SaveAsync((NCMBException error) =>
        {
            if (error != null)
            {
                //失敗時の処理
                Debug.Log("upload image error");
                textLoadInfo.text = Common.StatusManager.LangJpn() ? "ゲーム内SNSへの投稿に失敗しました。" : "Upload picture failed...";
                Invoke("ClearInfo", 2F);
            }
            else
            {
                //成功時の処理
                Debug.Log("upload image success");
                textLoadInfo.text = Common.StatusManager.LangJpn() ? "ゲーム内SNSに画像を投稿しました！" : "Upload picture success!";
                Invoke("ClearInfo", 2F);
            }
        });
    }
}
