// Stand-in for LeanTween (outside code that no registry serves): a small tween engine written from
// its callers. Tweens run on a hidden object's Update, as LeanTween's own runner does.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType
{
    linear,
    easeOutBack,
    easeInOutQuad,
    easeInExpo
}

public class LTDescr
{
    internal GameObject m_Target;
    internal bool m_IsScale;
    internal Vector3 m_From;
    internal Vector3 m_To;
    internal float m_Duration;
    internal float m_Elapsed;
    internal LeanTweenType m_Ease;
    internal Action m_OnComplete;

    public LTDescr setEase(LeanTweenType ease)
    {
        m_Ease = ease;
        return this;
    }

    public LTDescr setOnComplete(Action onComplete)
    {
        m_OnComplete = onComplete;
        return this;
    }

    internal float Ease(float t)
    {
        switch (m_Ease)
        {
            case LeanTweenType.easeOutBack:
                const float c1 = 1.70158f;
                return 1 + (c1 + 1) * (t - 1) * (t - 1) * (t - 1) + c1 * (t - 1) * (t - 1);
            case LeanTweenType.easeInOutQuad:
                return t < 0.5f ? 2 * t * t : 1 - 2 * (1 - t) * (1 - t);
            case LeanTweenType.easeInExpo:
                return t <= 0 ? 0 : (float)Math.Pow(2, 10 * t - 10);
            default:
                return t;
        }
    }
}

public class LeanTween : MonoBehaviour
{
    private static LeanTween s_Runner;
    private static readonly List<LTDescr> s_Tweens = new List<LTDescr>();

    public static LTDescr move(GameObject gameObject, Vector3 to, float time)
    {
        return Add(gameObject, false, gameObject.transform.position, to, time);
    }

    public static LTDescr scale(GameObject gameObject, Vector3 to, float time)
    {
        return Add(gameObject, true, gameObject.transform.localScale, to, time);
    }

    public static void cancel(GameObject gameObject)
    {
        s_Tweens.RemoveAll(t => ReferenceEquals(t.m_Target, gameObject));
    }

    private static LTDescr Add(GameObject target, bool isScale, Vector3 from, Vector3 to, float time)
    {
        if (s_Runner == null)
        {
            // A new scene: the tweens of the last one went with its objects.
            s_Tweens.Clear();
            s_Runner = new GameObject("~LeanTween").AddComponent<LeanTween>();
        }
        var tween = new LTDescr { m_Target = target, m_IsScale = isScale, m_From = from, m_To = to, m_Duration = time };
        s_Tweens.Add(tween);
        return tween;
    }

    /// <summary>
    /// Moves each tween along its curve from its start value; at its end it lands exactly on the
    /// target, then calls its completion.
    /// </summary>
    void Update()
    {
        foreach (LTDescr tween in s_Tweens.ToArray())
        {
            tween.m_Elapsed += Time.deltaTime;
            bool done = tween.m_Elapsed >= tween.m_Duration;
            Vector3 value = done ? tween.m_To
                : tween.m_From + (tween.m_To - tween.m_From) * tween.Ease(tween.m_Elapsed / tween.m_Duration);
            if (tween.m_IsScale)
            {
                tween.m_Target.transform.localScale = value;
            }
            else
            {
                tween.m_Target.transform.position = value;
            }
            if (done && s_Tweens.Remove(tween) && tween.m_OnComplete != null)
            {
                tween.m_OnComplete();
            }
        }
    }
}
