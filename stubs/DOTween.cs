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
        readonly Vector3 from, to;
        readonly Action<Vector3> set;
        float elapsed;
        int loops = 1;
        bool yoyo;

        // Each step sets the value between from and to that the eased progress gives.
        internal Tweener(GameObject target, float duration, Vector3 from, Vector3 to, Action<Vector3> set)
        {
            this.target = target;
            this.duration = duration;
            this.from = from;
            this.to = to;
            this.set = set;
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
            // The argument is ignored and the ease becomes linear; DOTween applies whichever ease
            // it is given.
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
            set(from + (to - from) * (done && p == 1 ? 1 : ease(p)));
            if (!done) return;
            running.Remove(this);
            onComplete?.Invoke();
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOScale(this Transform transform, Vector3 endValue, float duration)
        {
            return new Tweener(transform.gameObject, duration, transform.localScale, endValue, v => transform.localScale = v);
        }

        public static Tweener DOLocalMove(this Transform transform, Vector3 endValue, float duration)
        {
            return new Tweener(transform.gameObject, duration, transform.localPosition, endValue, v => transform.localPosition = v);
        }
    }
}
