/*
 * A base for buttons: OnEnterSence loads a scene by name, and OnClick does nothing unless a
 * subclass overrides it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class BaseButton : MonoBehaviour
{
    public virtual void OnEnterSence(string senceName)
    {
        SceneManager.LoadScene(senceName);
    }

    public virtual void OnClick()
    {

    }
}
