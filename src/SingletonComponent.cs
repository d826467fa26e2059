/*
 * Gives each derived component type a static instance that is found lazily: the first read
 * searches the scene for an object of type T and caches it, and it stays null when none exists.
 */
using UnityEngine;

/// <summary>
///     A singleton design pattern class for Unity.
/// </summary>
/// <typeparam name="T">Any component class</typeparam>
public abstract class SingletonComponent<T> : MonoCached where T : class {
    static T _instance;

    public static T instance {
        get {
            if (_instance == null) {
                _instance = FindObjectOfTypeT<T>();
            }

            return _instance;
        }
    }

    public static TT[] FindObjectsOfTypeT<TT>() where TT : class {
        return FindObjectsOfType(typeof(TT)) as TT[];
    }

    public static TT FindObjectOfTypeT<TT>() where TT : class {
        return FindObjectOfType(typeof(TT)) as TT;
    }

    public void OnDisable() {
        // Clearing the shared static cache makes the next read of instance search the scene again.
        _instance = default(T);
    }
}
