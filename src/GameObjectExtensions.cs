/*
 * Extension methods on GameObject: FindDeep scans the object and all its descendants for the first
 * Transform with an exact name, and HasComponent reports whether the object itself carries a
 * component of type T.
 */
using UnityEngine;

/// <summary>
/// GameObject拡張メソッド（GameObject以下にあるものを検索できる）
/// </summary>
public static class GameObjectExtensions
{
    //================================================================================
    // GameObject以下の検索メソッド
    //================================================================================

    /// <summary>
    /// GameObject以下のすべての子要素から名前指定でGameObject（Transform）を取得
    /// <para>GameObjectが入っているかは省略されているだけで、GameObj.transformが実際の入れ物って感じ</para>
    /// <para>【ポイント】子供だけでは飽き足らず、孫（もっと下の子）も調べる</para>
    /// </summary>
    /// <param name="name">見つけたいGameObjectの名前</param>
    /// <param name="includeInactive">非アクティブのGameObjectも対象に含めるか</param>
    /// <returns>見つけたGameObject</returns>
    public static GameObject FindDeep(this GameObject self, string name, bool includeInactive = false)
    {
        // The result includes this object's own Transform, so a root with the wanted name returns
        // itself; inactive objects are skipped unless includeInactive is true.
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

    //================================================================================
    // コンポーネントを持っているかチェックするメソッド
    //================================================================================

    /// <summary>
    /// 指定したGameObjectが指定のコンポーネントを持っているかを返す
    /// </summary>
    /// <typeparam name="T">持っているか調べるコンポーネント</typeparam>
    /// <returns>指定のコンポーネントを持っていたらtrue</returns>
    public static bool HasComponent<T>(this GameObject self) where T : UnityEngine.Component
    {
        // Checks only this object, not its children; because T is constrained to Component, the
        // comparison uses UnityEngine.Object's equality, which treats destroyed components as
        // null.
        return self.GetComponent<T>() != null;
    }
}
