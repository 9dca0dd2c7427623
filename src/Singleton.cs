using UnityEngine;

/// <summary>
/// One live instance per type, set in Awake. A later copy (the Init scene loading again) destroys
/// its own GameObject; an instance whose object was destroyed compares equal to null, so the next
/// one that wakes takes its place.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    public static T Instance { get; private set; }

    protected virtual void Awake()
    {
        if (Instance != null && Instance != this)
        {
            Destroy(gameObject);
            return;
        }
        Instance = this as T;
    }
}
