using UnityEngine;

/// <summary>
/// This component has no behaviour. Its lifecycle methods are empty.
/// </summary>
public class RubblishPick : MonoBehaviour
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
