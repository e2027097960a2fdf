/*
 * Adds a FindDeep extension to any Component: it scans the component's own Transform and every
 * descendant for an exact, case-sensitive name match and returns the first such GameObject, or
 * null.
 */
using UnityEngine;

/// <summary>
/// Component拡張メソッド（Component以下にあるものを検索できる）
/// </summary>
public static class ComponentExtensions
{

    //================================================================================
    // Component以下の検索メソッド
    //================================================================================

    /// <summary>
    /// Component以下のすべての子要素から名前指定でGameObject（Transform）を取得
    /// </summary>
    /// <param name="name">見つけたい子要素GameObjectの名前</param>
    /// <param name="includeInactive">非アクティブのGameObjectも対象に含めるか</param>
    /// <returns>見つけたGameObject</returns>
    public static GameObject FindDeep(this Component self, string name, bool includeInactive = false)
    {
        // The array includes this object's own Transform, so a matching name on the object itself
        // is returned; inactive objects are left out unless includeInactive is true.
        Transform[] transforms = self.GetComponentsInChildren<Transform>(includeInactive);

        foreach (Transform tranceform in transforms)
        {
            if (tranceform.name == name)
            {
                return tranceform.gameObject;
            }
        }

        return null;
    }
}
