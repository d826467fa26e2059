/*
 * Works like a lazy singleton lookup that also creates the instance when the scene has none. It
 * first searches the scene, then tries to instantiate a prefab from Resources, and otherwise
 * builds a new GameObject with the component added. HasInstance reads only the cached field, so it
 * never searches or creates anything.
 */
using UnityEngine;

/// <summary>
///     A singleton design pattern class for Unity.
/// </summary>
/// <typeparam name="T">Any component class</typeparam>
public abstract class SingletonComponentSelf<T> : MonoCached where T : class {
    static T _instance;

    public static T instance {
        get {
            if (_instance == null) {
                _instance = FindObjectOfTypeT<T>();
                if (_instance == null) {
                    // typeof(T).ToString() gives the namespace-qualified type name, so the prefab
                    // must sit under that exact path in a Resources folder.
                    var prefab = Resources.Load(typeof(T).ToString(), typeof(GameObject)) as GameObject;
                    if (prefab != null) {
                        var obj = (GameObject) Object.Instantiate(prefab);

                        _instance = obj.GetComponent(typeof(T)) as T;
                    } else {
                        var obj = new GameObject();

                        _instance = obj.AddComponent(typeof(T)) as T;
                        obj.name = _instance.ToString();
                    }
                }
            }

            return _instance;
        }
    }

    public static bool HasInstance() {
        return _instance != null;
    }

    public static TT[] FindObjectsOfTypeT<TT>() where TT : class {
        return FindObjectsOfType(typeof(TT)) as TT[];
    }

    public static TT FindObjectOfTypeT<TT>() where TT : class {
        return FindObjectOfType(typeof(TT)) as TT;
    }

    public void OnDisable() {
        // Disabling clears the cache, so a later read of instance searches the scene again and may
        // create a fresh object.
        _instance = default(T);
    }

}
