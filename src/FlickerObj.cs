/*
 * Pulses the object's scale between minScale and maxScale with chained DOTween tweens. Each
 * finished tween starts the opposite one through twComplete, and StopFicker kills the chain and
 * restores unit scale.
 */
using UnityEngine;
using DG.Tweening;
/// <summary>
/// 缩放闪烁物体
/// </summary>
public class FlickerObj : MonoBehaviour
{
    private Tweener tw;
    public float speed = 1f;
    public float maxScale = 1.2f;
    public float minScale = 0.8f;
    public bool isAutoStart = true;

    void OnEnable()
    {
        if (isAutoStart)
        {
            transform.localScale = new Vector3(minScale, minScale, minScale);
            StartFicker();
        }
    }
    public void StartFicker()
    {
        // Does nothing while a tween is still running, so repeated calls don't start a second
        // chain.
        if (tw == null || tw.IsComplete())
        {
            tw = transform.DOScale(maxScale, speed);
            tw.OnComplete(twComplete);
            transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, transform.localPosition.z);
        }
    }

    public void StopFicker()
    {
        if (tw != null && !tw.IsComplete())
        {
            tw.Kill(false);
            tw = null;
        }
        transform.localScale = Vector3.one;
    }
    private void twComplete()
    {
        // The direction is chosen by comparing with 1, not with the limits, so the chain only
        // alternates when minScale is at most 1 and maxScale is above 1.
        if (transform.localScale.x > 1)
        {
            tw = transform.DOScale(minScale, speed);
            tw.OnComplete(twComplete);
        }
        else
        {
            tw = transform.DOScale(maxScale, speed);
            tw.OnComplete(twComplete);
        }
    }
}
