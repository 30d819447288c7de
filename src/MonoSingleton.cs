/*
 * Instance never searches the scene. It creates a GameObject named after T on first access, and
 * again whenever Unity's bool check finds the old instance destroyed.
 */
using UnityEngine;

/// <summary>
/// MonoBehaviour单例，第一次访问时挂在自己的GameObject上
/// </summary>
public class MonoSingleton<T> : MonoBehaviour where T : MonoSingleton<T>
{
    private static T instance;

    public static T Instance
    {
        get
        {
            if (!instance)
            {
                instance = new GameObject(typeof(T).Name).AddComponent<T>();
            }
            return instance;
        }
    }
}
