using UnityEngine;
using UnityEngine.UI;

public class TipContent : MonoBehaviour
{
    public Text text;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// This replaces the displayed tip text. `text` must be assigned.
    /// </summary>
    public void ChangeText(string content)
    {
        text.text = content;
    }
}
