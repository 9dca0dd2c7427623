/*
 * Hides the object it is attached to when Close is called.
 */
using UnityEngine;

public class PlayWayPanel :MonoBehaviour
{
    public void Close()
    {
        gameObject.SetActive(false);
    }
}
