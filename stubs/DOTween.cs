// Stand-in for the DOTween plug-in (DG.Tweening): tweens that really move a transform, frame by frame,
// advanced by Host.Frame. iTween's stand-in runs on the same tweens.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public enum LoopType { Yoyo }

    public enum Ease { Linear }

    public class Tweener
    {
        internal static readonly List<Tweener> running = new List<Tweener>();
        internal readonly GameObject target;
        internal bool byITween;
        internal Func<float, float> ease = p => 1 - (1 - p) * (1 - p);
        internal Action onComplete;
        readonly float duration;
        readonly Action<float> apply;
        float elapsed;
        int loops = 1;
        bool yoyo;

        // apply takes the eased progress, 0 at the start value and 1 at the end value.
        internal Tweener(GameObject target, float duration, Action<float> apply)
        {
            this.target = target;
            this.duration = duration;
            this.apply = apply;
            running.Add(this);
        }

        // -1 loops: for ever. Yoyo: each second loop goes back.
        public Tweener SetLoops(int loops, LoopType loopType)
        {
            this.loops = loops;
            yoyo = loopType == LoopType.Yoyo;
            return this;
        }

        public Tweener SetEase(Ease ease)
        {
            this.ease = p => p;
            return this;
        }

        internal static void StepAll(float deltaTime)
        {
            foreach (Tweener t in running.ToArray())
                if (running.Contains(t)) t.Step(deltaTime);
        }

        void Step(float deltaTime)
        {
            if (target.destroyed)
            {
                running.Remove(this);
                return;
            }
            elapsed += deltaTime;
            int loop = (int)(elapsed / duration);
            float p = elapsed / duration - loop;
            bool done = loops >= 0 && loop >= loops;
            if (done)
            {
                loop = loops - 1;
                p = 1;
            }
            if (yoyo && loop % 2 == 1) p = 1 - p;
            apply(done && p == 1 ? 1 : ease(p));
            if (!done) return;
            running.Remove(this);
            onComplete?.Invoke();
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOScale(this Transform transform, Vector3 endValue, float duration)
        {
            Vector3 start = transform.localScale;
            return new Tweener(transform.gameObject, duration, e => transform.localScale = start + (endValue - start) * e);
        }

        public static Tweener DOLocalMove(this Transform transform, Vector3 endValue, float duration)
        {
            Vector3 start = transform.localPosition;
            return new Tweener(transform.gameObject, duration, e => transform.localPosition = start + (endValue - start) * e);
        }
    }
}
