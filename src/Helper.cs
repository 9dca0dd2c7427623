/*
 * Before the first scene loads, switches to the "Init" scene whenever the game starts from any
 * other scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Helper
{
    /// <summary>
    /// Runs once at startup, before the first scene's objects wake.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    private static void LoadScene()
    {
        if (SceneManager.GetActiveScene().name != "Init" )
        {           
                SceneManager.LoadScene("Init");
            return;
            
        }
    }
}
