/*
 * Keeps downloaded sprites by page index and survives scene loads; Refresh empties the store, and
 * the set and get methods add and read entries.
 */
using System.Collections.Generic;

using UnityEngine;


public class CachePictures : SingletonMonoBehaviour<CachePictures>
{
    Dictionary<int, Sprite> m_listPic;

    void Start()
	{
        DontDestroyOnLoad(this.gameObject);

        Refresh();
    }

	void Update()
	{
		
	}

    /// <summary>
    /// Refresh swaps in a new dictionary, so it must run before SetCloudPictures or
    /// GetCloudPictures, as Start ensures.
    /// </summary>
    public void Refresh()
    {
        m_listPic = new Dictionary<int, Sprite>();
    }

    public void SetCloudPictures(int idx, Sprite sp)
    {
        // On a duplicate index the first sprite stays and the new one is dropped.
        if (m_listPic.ContainsKey(idx))
        {
			Debug.Log("Already exists.");
			return;
		}
        m_listPic.Add(idx, sp);

        Debug.Log("Save cache!");
    }

    public Sprite GetCloudPictures(int idx)
    {
        // A missing index returns null, which callers read as a cache miss.
        if (!m_listPic.ContainsKey(idx))
        {
            Debug.Log("No cache picture.");
            return null;
        }
    
        Debug.Log("Get cache picture!");

        return m_listPic[idx];
    }

    static CachePictures mInstance = null;
}
