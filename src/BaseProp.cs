using UnityEngine;
using DG.Tweening;

public class BaseProp : MonoBehaviour
{
    public UIGameManager _UIGameManager;

    protected virtual void Start()
    {
        _UIGameManager = Singleton<UIGameManager>.Instance;
    }

    /// <summary>
    /// 关闭物体
    /// </summary>
    /// <param name="name"></param>
    protected void CloseObj(string name)
    {
        _UIGameManager.CloseObj(name);
    }

    /// <summary>
    /// 开启物体
    /// </summary>
    /// <param name="name"></param>
    protected void OpenObj(string name)
    {
        _UIGameManager.OpenObj(name);
    }

    /// <summary>
    /// 获取物体
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    protected GameObject GetObj(string name)
    {
        return _UIGameManager.GetObj(name);
    }

    protected virtual Tweener Move(Transform moveTransform,Vector3 endPosition,float delety)
    {
        return moveTransform.DOMove(endPosition, delety);
    }

    protected virtual Tweener MoveX(Transform moveTransform, Vector3 endPosition, float delety)
    {
        return moveTransform.DOMoveX(endPosition.x, delety);
    }

    protected virtual Tweener MoveY(Transform moveTransform, Vector3 endPosition, float delety)
    {
        return moveTransform.DOMoveY(endPosition.y, delety);
    }

    protected virtual Tweener LocalMove(Transform moveTransform, Vector3 endPosition, float delety)
    {
        return moveTransform.DOLocalMove(endPosition, delety);
    }

    protected virtual Tweener LocalMoveX(Transform moveTransform, Vector3 endPosition, float delety)
    {
        return moveTransform.DOLocalMoveX(endPosition.x, delety);
    }

    protected virtual Tweener LocalMoveY(Transform moveTransform, Vector3 endPosition, float delety)
    {
        return moveTransform.DOLocalMoveY(endPosition.y, delety);
    }
}
