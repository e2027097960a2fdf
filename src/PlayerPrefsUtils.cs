using UnityEngine;

/// <summary>
/// PlayerPrefs Extention Class
/// </summary>
public static class PlayerPrefsUtils
{
    /// <summary>
    /// Object型保存
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="key"></param>
    /// <param name="obj"></param>
    public static void SetObject<T>(string key, T obj)
    {
        // JsonUtility writes only public and SerializeField fields of a class or struct. A bare
        // primitive or array is not supported as the top-level value.
        string objJsonString = JsonUtility.ToJson(obj);
        PlayerPrefs.SetString(key, objJsonString);
    }

    /// <summary>
    /// Object型復元
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="key"></param>
    /// <returns></returns>
    public static T GetObject<T>(string key)
    {
        // The key must match the one passed to SetObject. GetString gives an empty string when the
        // key is absent.
        string objJsonString = PlayerPrefs.GetString(key);
        T restoreObj = JsonUtility.FromJson<T>(objJsonString);
        return restoreObj;
    }
}
