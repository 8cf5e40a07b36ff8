// A plain stand-in of DOTween's shortcut tweens that the game calls, written from its call sites.
// Not DOTween's code: a tween takes its start value on its first step after its delay and moves linearly on scaled time.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public class Tween
    {
        internal static readonly List<Tween> all = new List<Tween>();
        readonly UnityEngine.Object target;
        readonly float duration;
        readonly Func<Action<float>> begin;
        Action<float> set;
        float elapsed, delay;

        Tween(UnityEngine.Object target, float duration, Func<Action<float>> begin)
        {
            this.target = target;
            this.duration = duration;
            this.begin = begin;
        }

        internal static Tween Run(UnityEngine.Object target, float duration, Func<Action<float>> begin)
        {
            var t = new Tween(target, duration, begin);
            all.Add(t);
            return t;
        }

        // Once a frame; a tween whose target is destroyed is dropped.
        internal static void Step()
        {
            foreach (var t in all.ToList())
            {
                if (t.delay > 0)
                    t.delay -= Time.deltaTime;
                else if (t.target != null)
                {
                    t.set ??= t.begin();
                    t.elapsed += Time.deltaTime;
                    // Progress goes to the setter unchanged, while DOTween eases with OutQuad
                    // unless told otherwise.
                    t.set(t.duration > 0 ? Math.Min(1, t.elapsed / t.duration) : 1);
                }
                if (t.target == null || t.elapsed >= t.duration)
                    all.Remove(t);
            }
        }

        public Tween SetDelay(float delay)
        {
            this.delay = delay;
            return this;
        }
    }

    public static class ShortcutExtensions
    {
        public static Tween DOColor(this Camera target, Color endValue, float duration) =>
            Tween.Run(target, duration, () => { var from = target.backgroundColor; return p => target.backgroundColor = Color.Lerp(from, endValue, p); });

        public static Tween DOColor(this Image target, Color endValue, float duration) =>
            Tween.Run(target, duration, () => { var from = target.color; return p => target.color = Color.Lerp(from, endValue, p); });

        public static Tween DOLocalMove(this Transform target, Vector3 endValue, float duration) =>
            Tween.Run(target, duration, () => { var from = target.localPosition; return p => target.localPosition = from + (endValue - from) * p; });

        public static Tween DOLocalMoveX(this Transform target, float endValue, float duration) =>
            Tween.Run(target, duration, () =>
            {
                float from = target.localPosition.x;
                return p => target.localPosition = new Vector3(from + (endValue - from) * p, target.localPosition.y, target.localPosition.z);
            });

        public static Tween DOText(this Text target, string endValue, float duration) =>
            Tween.Run(target, duration, () => p => target.text = endValue.Substring(0, (int)(endValue.Length * p)));
    }
}
