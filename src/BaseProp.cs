/*
 * A base class for scene props. Start caches the UIGameManager singleton, and the helpers forward
 * named-object open, close and lookup calls to it. Subclasses that override Start must call
 * base.Start before using these helpers, as Photo does. The Move helpers wrap DOTween and return
 * the tween, so callers can chain delays or completions.
 */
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

    protected virtual Tweener Move(Transform moveTransform,Vector3 endPosition,float duration)
    {
        return moveTransform.DOMove(endPosition, duration);
    }

    protected virtual Tweener MoveX(Transform moveTransform, Vector3 endPosition, float duration)
    {
        // Only the x of endPosition is used; the Y variants likewise use only y and leave the
        // other axes where they are.
        return moveTransform.DOMoveX(endPosition.x, duration);
    }

    protected virtual Tweener MoveY(Transform moveTransform, Vector3 endPosition, float duration)
    {
        return moveTransform.DOMoveY(endPosition.y, duration);
    }

    /// <summary>
    /// The local variants move relative to the parent, unlike Move, MoveX and MoveY, which use
    /// world space.
    /// </summary>
    protected virtual Tweener LocalMove(Transform moveTransform, Vector3 endPosition, float duration)
    {
        return moveTransform.DOLocalMove(endPosition, duration);
    }

    protected virtual Tweener LocalMoveX(Transform moveTransform, Vector3 endPosition, float duration)
    {
        return moveTransform.DOLocalMoveX(endPosition.x, duration);
    }

    protected virtual Tweener LocalMoveY(Transform moveTransform, Vector3 endPosition, float duration)
    {
        return moveTransform.DOLocalMoveY(endPosition.y, duration);
    }
}
