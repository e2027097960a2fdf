using UnityEngine;

/// <summary>
/// Base of the components that must exist once. Instance gives the live one; a second copy, as when
/// a scene that holds one is loaded again after DontDestroyOnLoad, destroys itself so the first stays.
/// </summary>
public abstract class SingletonMonoBehaviour<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T instance;

    public static T Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType<T>();
            }
            return instance;
        }
    }

    protected virtual void Awake()
    {
        if (Instance != this)
        {
            Destroy(gameObject);
        }
    }
}
