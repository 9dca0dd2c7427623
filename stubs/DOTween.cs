// Stands in for DOTween (DG.Tweening): the tweens the game starts, run on game time by the stand-in engine.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public enum Ease
    {
        /// <summary>
        /// Only these three eases exist in this stub, while DOTween offers many more.
        /// </summary>
        Linear,
        InCirc,
        OutQuad
    }

    public class Tweener
    {
        internal readonly UnityEngine.Object target;
        internal Action onComplete;
        internal bool paused;
        private readonly float duration;
        private readonly Func<Action<float>> begin;
        private Action<float> apply;
        private float delay, elapsed;
        private Ease ease = Ease.OutQuad;

        // begin runs when the tween starts (after its delay): it captures the start value and
        // returns the setter for a progress from 0 to 1 (1 sets the end value exactly).
        internal Tweener(UnityEngine.Object target, float duration, Func<Action<float>> begin)
        {
            this.target = target;
            this.duration = duration;
            this.begin = begin;
            DOTween.tweens.Add(this);
        }

        public Tweener SetEase(Ease ease)
        {
            this.ease = ease;
            return this;
        }

        public Tweener SetDelay(float delay)
        {
            this.delay = delay;
            return this;
        }

        public Tweener OnComplete(Action action)
        {
            onComplete = action;
            return this;
        }

        // Advances by dt and sets the value; true when the end is reached.
        internal bool Advance(float dt)
        {
            elapsed += dt;
            float t = elapsed - delay;
            if (t < -1e-4f)
            {
                return false;
            }
            if (apply == null)
            {
                apply = begin();
            }
            float p = duration > 0 ? MathF.Max(0, t) / duration : 1;
            if (p >= 1 - 1e-4f)
            {
                apply(1);
                return true;
            }
            apply(ease == Ease.Linear ? p : ease == Ease.InCirc ? 1 - MathF.Sqrt(1 - p * p) : p * (2 - p));
            return false;
        }
    }

    internal static class DOTween
    {
        internal static readonly List<Tweener> tweens = new List<Tweener>();

        internal static void Step(float dt)
        {
            foreach (Tweener t in tweens.ToArray())
            {
                if (t.target == null)
                {
                    tweens.Remove(t);
                }
                else if (!t.paused && t.Advance(dt))
                {
                    tweens.Remove(t);
                    try
                    {
                        t.onComplete?.Invoke();
                    }
                    catch (Exception e)
                    {
                        Debug.Log("Exception: " + e.GetType().Name + ": " + e.Message);
                    }
                }
            }
        }

        internal static void Clear()
        {
            tweens.Clear();
        }
    }

    public static class ShortcutExtensions
    {
        public static void Pause(this Tweener t)
        {
            if (t != null)
            {
                t.paused = true;
            }
        }

        public static Tweener DOMove(this Transform t, Vector3 end, float duration) => Move(t, false, 0, end, duration);

        public static Tweener DOMoveX(this Transform t, float end, float duration) => Move(t, false, 1, new Vector3(end, 0, 0), duration);

        public static Tweener DOMoveY(this Transform t, float end, float duration) => Move(t, false, 2, new Vector3(0, end, 0), duration);

        public static Tweener DOLocalMove(this Transform t, Vector3 end, float duration) => Move(t, true, 0, end, duration);

        public static Tweener DOLocalMoveX(this Transform t, float end, float duration) => Move(t, true, 1, new Vector3(end, 0, 0), duration);

        public static Tweener DOLocalMoveY(this Transform t, float end, float duration) => Move(t, true, 2, new Vector3(0, end, 0), duration);

        public static Tweener DOScale(this Transform t, float end, float duration) => t.DOScale(new Vector3(end, end, end), duration);

        public static Tweener DOScale(this Transform t, Vector3 end, float duration)
        {
            return new Tweener(t, duration, () =>
            {
                Vector3 s = t.localScale;
                return p => t.localScale = L(s, end, p);
            });
        }

        public static Tweener DORotate(this Transform t, Vector3 end, float duration)
        {
            return new Tweener(t, duration, () =>
            {
                // Each Euler component is interpolated linearly from the current eulerAngles,
                // which lie between 0 and 360. So going from 350 to 10 on one axis passes through
                // 180. DOTween's default rotate mode would take the short way of 20 degrees
                // instead.
                Vector3 s = t.rotation.eulerAngles;
                return p =>
                {
                    Vector3 v = L(s, end, p);
                    t.rotation = Quaternion.Euler(v.x, v.y, v.z);
                };
            });
        }

        // A sine of vibrato periods over the duration, fading out if asked, back at the start at
        // the end. Deterministic: randomness and snapping are not used.
        public static Tweener DOShakePosition(this Transform t, float duration, Vector3 strength, int vibrato = 10, float randomness = 90, bool snapping = false, bool fadeOut = true)
        {
            return new Tweener(t, duration, () =>
            {
                Vector3 s = t.localPosition;
                return p => t.localPosition = p >= 1 ? s : s + strength * (MathF.Sin(p * vibrato * 2 * MathF.PI) * (fadeOut ? 1 - p : 1));
            });
        }

        // numJumps arcs of height power over the straight path.
        public static Tweener DOJump(this Transform t, Vector3 end, float power, int numJumps, float duration)
        {
            return new Tweener(t, duration, () =>
            {
                Vector3 s = t.position;
                return p => t.position = p >= 1 ? end : L(s, end, p) + Vector3.up * (power * MathF.Abs(MathF.Sin(p * numJumps * MathF.PI)));
            });
        }

        public static Tweener DOFade(this Graphic g, float end, float duration)
        {
            return new Tweener(g, duration, () =>
            {
                float s = g.color.a;
                return p =>
                {
                    Color c = g.color;
                    c.a = L(s, end, p);
                    g.color = c;
                };
            });
        }

        // axis: 0 all, 1 x only, 2 y only; the other coordinates keep their current values.
        private static Tweener Move(Transform t, bool local, int axis, Vector3 end, float duration)
        {
            return new Tweener(t, duration, () =>
            {
                Vector3 s = local ? t.localPosition : t.position;
                return p =>
                {
                    Vector3 v = local ? t.localPosition : t.position;
                    if (axis != 2)
                    {
                        v.x = L(s.x, end.x, p);
                    }
                    if (axis != 1)
                    {
                        v.y = L(s.y, end.y, p);
                    }
                    if (axis == 0)
                    {
                        v.z = L(s.z, end.z, p);
                    }
                    if (local)
                    {
                        t.localPosition = v;
                    }
                    else
                    {
                        t.position = v;
                    }
                };
            });
        }

        private static float L(float a, float b, float p) => p >= 1 ? b : a + (b - a) * p;

        private static Vector3 L(Vector3 a, Vector3 b, float p) => p >= 1 ? b : a + (b - a) * p;
    }
}
