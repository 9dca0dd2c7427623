using UnityEngine;

/// <summary>
/// Holds no state and runs no logic in Start or Update.
/// </summary>
public class Balloon : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
