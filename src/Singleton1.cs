/// <summary>
/// The same singleton: Singleton1&lt;T&gt;.Instance is Singleton&lt;T&gt;.Instance.
/// </summary>
public class Singleton1<T> : Singleton<T> where T : UnityEngine.MonoBehaviour
{
}
