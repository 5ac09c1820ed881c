// Stand-in for DOTween (DG.Tweening): the tweens that src/ starts. Each tween moves its value
// over the engine's simulated time, frame by frame, and ends exactly on the target.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public class Tweener
    {
        static readonly List<Tweener> running = new List<Tweener>();
        readonly Action<float> apply;
        readonly float duration;
        float delay, elapsed;
        int loops = 1;
        internal object target;

        static Tweener() { Engine.Tick += Step; Engine.SceneLoaded += _ => running.Clear(); }

        internal Tweener(float duration, Func<Action<float>> start)
        {
            this.duration = duration;
            Action<float> set = null;
            apply = t => { set ??= start(); set(t); };
            running.Add(this);
        }

        internal static void Kill(object target) => running.RemoveAll(t => t.target == target);

        public Tweener SetDelay(float seconds) { delay = seconds; return this; }
        public Tweener SetLoops(int count) { loops = count; return this; }

        static void Step()
        {
            foreach (var tween in running.ToArray())
            {
                if (tween.delay > 0) { tween.delay -= Time.deltaTime; continue; }
                tween.elapsed += Time.deltaTime;
                bool done = tween.elapsed >= tween.duration;
                tween.apply(done ? 1f : tween.elapsed / tween.duration);
                if (!done) continue;
                if (tween.loops == -1 || --tween.loops > 0) { tween.elapsed = 0; continue; }
                running.Remove(tween);
            }
        }
    }

    public static class DOTween
    {
        public static Tweener To(Func<Color> getter, Action<Color> setter, Color end, float duration) =>
            new Tweener(duration, () => { var from = getter(); return t => setter(Color.Lerp(from, end, t)); });
    }

    public static class ShortcutExtensions
    {
        static Tweener Move(Transform tf, float duration, Func<Vector3> get, Action<Vector3> set, Vector3 end) =>
            new Tweener(duration, () => { var from = get(); return t => { if (tf != null) set(Vector3.Lerp(from, end, t)); }; }) { target = tf };

        /// <summary>Stops the moves, scales and turns running on the transform where they are.</summary>
        public static void DOKill(this Transform tf) => Tweener.Kill(tf);

        /// <summary>
        /// snapping is ignored here, while DOTween rounds the position to whole numbers when it is
        /// true.
        /// </summary>
        public static Tweener DOLocalMove(this Transform tf, Vector3 end, float duration, bool snapping = false) =>
            Move(tf, duration, () => tf.localPosition, v => tf.localPosition = v, end);

        public static Tweener DOScale(this Transform tf, Vector3 end, float duration) =>
            Move(tf, duration, () => tf.localScale, v => tf.localScale = v, end);

        public static Tweener DORotate(this Transform tf, Vector3 end, float duration) =>
            Move(tf, duration, () => tf.localEulerAngles, v => tf.localEulerAngles = v, end);

        /// <summary>Jumps from where the object is to end, rising jumpPower at the middle of each jump.</summary>
        public static Tweener DOLocalJump(this Transform tf, Vector3 end, float jumpPower, int numJumps, float duration) =>
            new Tweener(duration, () =>
            {
                // This tween gets no target, so Transform.DOKill leaves the jump running, while
                // DOTween ties the jump to its transform.
                var from = tf.localPosition;
                return t =>
                {
                    if (tf == null) return;
                    var p = Vector3.Lerp(from, end, t);
                    float phase = t * numJumps % 1f;
                    p.y += t >= 1 ? 0 : jumpPower * 4 * phase * (1 - phase);
                    tf.localPosition = p;
                };
            });

        public static Tweener DOFade(this SpriteRenderer renderer, float alpha, float duration) =>
            new Tweener(duration, () =>
            {
                var from = renderer.color;
                var end = new Color(from.r, from.g, from.b, alpha);
                return t => { if (renderer != null) renderer.color = Color.Lerp(from, end, t); };
            });
    }
}
