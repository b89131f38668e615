/*
 * Bobs the object up and down with DOTween. OnEnable fixes a rest position and repeats MoveAction
 * every moveSpeed seconds, and OnDisable cancels that repeat.
 */
using UnityEngine;
using DG.Tweening;
public class ArrowAnim : MonoBehaviour
{
    private bool isInit;
    private Vector3 oldPostion;
    public int moveDetalY = 10;
    public float moveSpeed = 1.6f;
    void Start()
    {
    }
    void OnEnable()
    {
        // Only the first enable raises the object by moveDetalY. Later enables snap back to that
        // stored rest position.
        if (!isInit)
        {
            transform.localPosition = transform.localPosition + new Vector3(0f, moveDetalY, 0f);
            oldPostion = transform.localPosition;
            isInit = true;
        }
        transform.localPosition = oldPostion;
        InvokeRepeating("MoveAction", 0f, moveSpeed);
    }
    void OnDisable()
    {
        CancelInvoke("MoveAction");
    }
    void MoveAction()
    {
        Sequence s = DOTween.Sequence();
        // Each leg takes half of moveSpeed. With 1.6 the up and down legs last 0.8 s each, so one
        // cycle fills the repeat interval.
        s.Append(transform.DOLocalMoveY(oldPostion.y + moveDetalY, moveSpeed / 2f, false));
        s.Append(transform.DOLocalMoveY(oldPostion.y - moveDetalY, moveSpeed / 2f, false));
    }
}
