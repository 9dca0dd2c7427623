/*
 * Holds per-level scene data: backgrounds, named objects that other code toggles by name, and
 * rubbish and wash counters. washNum is hidden from the Inspector and drives the level 24 rules in
 * Rubblish.
 */
using UnityEngine;
using UnityEngine.UI;

public class Scene : MonoBehaviour
{
    public LevelType levelType;
    public GameObject[] bg;
    public GameObject[] gameObjects;
    public int rubblishNum;
    [HideInInspector]public int washNum;
    // Start is called before the first frame update
    void Start()
    {
       foreach (var go in bg)
       {
           go.SetActive(false);
       }
       
       // Only the first background starts visible, so bg must hold at least one entry.
       bg[0].SetActive(true);
    }

    public void Close(GameObject gameObj)
    {
        gameObj.SetActive(false);
    }

    /// <summary>
    /// Returns the first object whose name matches, or null; CloseObj and OpenObj need the name to
    /// exist.
    /// </summary>
    public GameObject GetObj(string name)
    {
        foreach (var go in gameObjects)
        {
            if (go.name==name)
            {
                return go;
            }
        }
        return null;
    }

    public void CloseObj(string name)
    {
        GetObj(name).SetActive(false);
    }

    public void OpenObj(string name)
    {
        GetObj(name).SetActive(true);
    }
    
}
