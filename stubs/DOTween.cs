// Replacement for the DG.Tweening tween library: tweens and sequences, written from the calls that
// the game's scripts make, that animate the engine stand-in's values each frame.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using V = System.Numerics.Vector4;

namespace DG.Tweening
{
    public delegate void TweenCallback();
    public enum Ease { Linear, OutQuad, OutCirc, Flash, OutBounce, InOutBounce, OutBack, InBack, InCubic }
    public enum LoopType { Restart, Yoyo, Incremental }
    public enum RotateMode { Fast }
    public enum PathType { CatmullRom }
    public enum PathMode { Full3D }

    public class Tween
    {
        public object id;
        internal float duration, delay, elapsed;
        internal int loops = 1, lastLoop = -1;
        internal LoopType loopType;
        internal Ease ease = Ease.OutQuad;
        internal bool relative, begun;
        internal TweenCallback onComplete;

        internal float Full => loops < 0 ? float.PositiveInfinity : duration * loops;
        internal virtual bool Dead => false;
        internal virtual void Begin() { }
        internal virtual void Apply(float progress, int loop) { }

        /// <summary>Sets the values for a time since the start, loops included.</summary>
        internal void Goto(float time)
        {
            if (!begun) { begun = true; Begin(); }
            int last = loops < 0 ? int.MaxValue : loops - 1;
            int loop = duration <= 0 ? last : (int)Math.Min(Math.Floor(time / duration), last);
            if (lastLoop >= 0 && loop > lastLoop) Set(1, lastLoop);
            lastLoop = loop;
            Set(duration <= 0 ? 1 : Math.Min(1, (time - loop * duration) / duration), loop);
        }

        void Set(float t, int loop)
        {
            if (loopType == LoopType.Yoyo && loop % 2 == 1) t = 1 - t;
            Apply(Eased(ease, t), loop);
        }

        static float Eased(Ease ease, float x)
        {
            const float back = 1.70158f;
            switch (ease)
            {
                case Ease.OutQuad: return x * (2 - x);
                case Ease.OutCirc: return (float)Math.Sqrt(1 - (x - 1) * (x - 1));
                case Ease.OutBack: x -= 1; return x * x * ((back + 1) * x + back) + 1;
                case Ease.InBack: return x * x * ((back + 1) * x - back);
                case Ease.InCubic: return x * x * x;
                case Ease.OutBounce: return Bounce(x);
                case Ease.InOutBounce: return x < 0.5f ? (1 - Bounce(1 - 2 * x)) / 2 : (1 + Bounce(2 * x - 1)) / 2;
                // Linear and Flash both land here, so Flash runs linear in this stub, whereas in
                // DOTween it makes the value flash back and forth.
                default: return x;
            }
        }

        static float Bounce(float x)
        {
            const float k = 7.5625f, d = 2.75f;
            if (x < 1 / d) return k * x * x;
            if (x < 2 / d) { x -= 1.5f / d; return k * x * x + 0.75f; }
            if (x < 2.5f / d) { x -= 2.25f / d; return k * x * x + 0.9375f; }
            x -= 2.625f / d;
            return k * x * x + 0.984375f;
        }
    }

    /// <summary>One value of one target, moved from its start to its end.</summary>
    public class Tweener : Tween
    {
        internal UnityEngine.Object target;
        internal Func<V> get;
        internal Action<V> set;
        internal V value, start, end;
        internal Func<V, V> to;
        internal Func<V, float, V> shape;

        internal override bool Dead => target == null;
        internal override void Begin() { start = get(); end = relative ? start + value : to(start); }

        internal override void Apply(float progress, int loop)
        {
            if (shape != null) { set(shape(start, progress)); return; }
            set(start + (end - start) * ((loopType == LoopType.Incremental ? loop : 0) + progress));
        }
    }

    /// <summary>Tweens and callbacks placed in time, played as one.</summary>
    public class Sequence : Tween
    {
        class Part { public float at; public Tween tween; public TweenCallback call; public bool done; }
        readonly List<Part> parts = new List<Part>();
        float lastAppend, lastTime;
        int playingLoop = -1;

        internal Sequence() { ease = Ease.Linear; }
        internal override bool Dead => parts.Any(p => p.tween != null && p.tween.Dead);

        public Sequence Append(Tween tween) { lastAppend = duration; return Join(tween); }

        public Sequence Join(Tween tween)
        {
            DOTween.active.Remove(tween);
            if (tween.loops < 0) tween.loops = 1;
            parts.Add(new Part { at = lastAppend, tween = tween });
            duration = Math.Max(duration, lastAppend + tween.delay + tween.Full);
            return this;
        }

        public Sequence AppendInterval(float interval) { duration += interval; return this; }

        public Sequence InsertCallback(float atPosition, TweenCallback callback)
        {
            parts.Add(new Part { at = atPosition, call = callback });
            duration = Math.Max(duration, atPosition);
            return this;
        }

        internal override void Apply(float progress, int loop)
        {
            float time = progress * duration;
            if (loop != playingLoop)
            {
                playingLoop = loop;
                foreach (var part in parts) part.done = false;
                if (loopType != LoopType.Yoyo) lastTime = 0;
            }
            float low = Math.Min(lastTime, time), high = Math.Max(lastTime, time);
            foreach (var part in parts)
            {
                if (part.call != null)
                {
                    if (!part.done && time >= part.at) { part.done = true; part.call(); }
                    continue;
                }
                float from = part.at + part.tween.delay, length = part.tween.Full;
                if (from > high || from + length < low) continue;
                part.tween.Goto(Math.Max(0, Math.Min(time - from, length)));
                if (!part.done && time - from >= length - 0.0001f) { part.done = true; part.tween.onComplete?.Invoke(); }
            }
            lastTime = time;
        }
    }

    public static class DOTween
    {
        internal static readonly List<Tween> active = new List<Tween>();

        public static Sequence Sequence()
        {
            var sequence = new Sequence();
            active.Add(sequence);
            return sequence;
        }

        /// <summary>
        /// Matches only a tween's id, so a tween whose id was never set cannot be killed through
        /// its target, unlike DOTween, whose Kill also matches targets.
        /// </summary>
        public static int Kill(object targetOrId) => active.RemoveAll(t => Equals(t.id, targetOrId));

        /// <summary>Moves every playing tween on by one engine frame.</summary>
        internal static void Step(float deltaTime)
        {
            foreach (var tween in active.ToList())
            {
                if (!active.Contains(tween)) continue;
                if (tween.Dead) { active.Remove(tween); continue; }
                tween.elapsed += deltaTime;
                float time = tween.elapsed - tween.delay;
                if (time < 0) continue;
                Engine.Guard(() => tween.Goto(Math.Min(time, tween.Full)));
                if (time < tween.Full) continue;
                active.Remove(tween);
                Engine.Guard(() => tween.onComplete?.Invoke());
            }
        }

        internal static Tweener To(UnityEngine.Object target, Func<V> get, Action<V> set, V value, float duration, Func<V, V> to = null)
        {
            var tween = new Tweener { target = target, get = get, set = set, value = value, duration = duration, to = to ?? (_ => value) };
            active.Add(tween);
            return tween;
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
        public static T SetLoops<T>(this T t, int loops, LoopType loopType = LoopType.Restart) where T : Tween { t.loops = loops; t.loopType = loopType; return t; }
        public static T SetRelative<T>(this T t, bool isRelative = true) where T : Tween { t.relative = isRelative; return t; }
        public static T SetDelay<T>(this T t, float delay) where T : Tween { t.delay = delay; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
    }

    public static class ShortcutExtensions
    {
        static V Of(Vector3 v) => new V(v.x, v.y, v.z, 0);
        static Vector3 Vec(V v) => new Vector3(v.X, v.Y, v.Z);
        static V Of(Color c) => new V(c.r, c.g, c.b, c.a);
        static Color Col(V v) => new Color(v.X, v.Y, v.Z, v.W);

        static Tweener Position(Transform t, V value, float duration, Func<V, V> to = null) =>
            DOTween.To(t, () => Of(t.position), v => t.position = Vec(v), value, duration, to);

        static Tweener Anchor(RectTransform t, V value, float duration, Func<V, V> to = null) =>
            DOTween.To(t, () => Of(t.anchoredPosition), v => t.anchoredPosition = Vec(v), value, duration, to);

        static Tweener Fade(UnityEngine.Object target, Func<Color> get, Action<Color> set, float alpha, float duration) =>
            DOTween.To(target, () => Of(get()), v => set(Col(v)), new V(0, 0, 0, alpha), duration, s => new V(s.X, s.Y, s.Z, alpha));

        static Tweener Shaped(Tweener tween, Func<V, float, V> shape)
        {
            tween.shape = shape;
            tween.ease = Ease.Linear;
            return tween;
        }

        /// <summary>A swing around the start that dies away and ends where it began.</summary>
        static float Swing(float p, int vibrato) => (float)(Math.Sin(p * Math.PI * Math.Max(vibrato, 1)) * (1 - p));

        /// <summary>
        /// Snapping is ignored here; in DOTween, true rounds the values to whole numbers.
        /// </summary>
        public static Tweener DOMoveX(this Transform t, float endValue, float duration, bool snapping = false) =>
            Position(t, new V(endValue, 0, 0, 0), duration, s => new V(endValue, s.Y, s.Z, 0));

        public static Tweener DOMove(this Transform t, Vector3 endValue, float duration, bool snapping = false) =>
            Position(t, Of(endValue), duration);

        public static Tweener DOScale(this Transform t, Vector3 endValue, float duration) =>
            DOTween.To(t, () => Of(t.localScale), v => t.localScale = Vec(v), Of(endValue), duration);

        public static Tweener DOScale(this Transform t, float endValue, float duration) =>
            t.DOScale(new Vector3(endValue, endValue, endValue), duration);

        /// <summary>
        /// The mode is ignored and Euler angles are blended directly, so 350 to 10 turns back
        /// through 340 degrees, unlike DOTween's Fast, which takes the shortest way.
        /// </summary>
        public static Tweener DORotate(this Transform t, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast) =>
            DOTween.To(t, () => Of(t.eulerAngles), v => t.eulerAngles = Vec(v), Of(endValue), duration);

        public static Tweener DOLocalPath(this Transform t, Vector3[] path, float duration, PathType pathType, PathMode pathMode, int resolution, Color? gizmoColor = null) =>
            DOTween.To(t, () => Of(t.localPosition), v => t.localPosition = Vec(v), default, duration).Along(path);

        /// <summary>A Catmull-Rom curve from the start through every point of the path.</summary>
        static Tweener Along(this Tweener tween, Vector3[] path)
        {
            tween.shape = (start, p) =>
            {
                var points = new[] { start }.Concat(path.Select(Of)).ToArray();
                int segments = points.Length - 1;
                int i = Math.Min((int)(p * segments), segments - 1);
                float u = p * segments - i;
                V p0 = points[Math.Max(i - 1, 0)], p1 = points[i], p2 = points[i + 1], p3 = points[Math.Min(i + 2, segments)];
                return 0.5f * (2 * p1 + (p2 - p0) * u + (2 * p0 - 5 * p1 + 4 * p2 - p3) * u * u + (3 * p1 - p0 - 3 * p2 + p3) * u * u * u);
            };
            return tween;
        }

        /// <summary>
        /// Elasticity is ignored; DOTween uses it to set how far the punch swings back past the
        /// start.
        /// </summary>
        public static Tweener DOPunchScale(this Transform t, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1) =>
            Shaped(t.DOScale(t.localScale, duration), (s, p) => s + Of(punch) * Swing(p, vibrato));

        public static Tweener DOPunchRotation(this Transform t, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1) =>
            Shaped(t.DORotate(t.eulerAngles, duration), (s, p) => s + Of(punch) * Swing(p, vibrato));

        /// <summary>
        /// Vibrato, randomness and snapping are ignored: the offset is drawn afresh each frame in x
        /// and y and shrinks linearly, whereas DOTween uses vibrato as the number of shakes and
        /// randomness as the spread of their directions.
        /// </summary>
        public static Tweener DOShakePosition(this Camera camera, float duration, float strength = 3, int vibrato = 10, float randomness = 90, bool snapping = false) =>
            Shaped(Position(camera.transform, default, duration), (s, p) =>
                p >= 1 ? s : s + new V(UnityEngine.Random.Range(-1f, 1f), UnityEngine.Random.Range(-1f, 1f), 0, 0) * strength * (1 - p));

        public static Tweener DOAnchorPosX(this RectTransform t, float endValue, float duration, bool snapping = false) =>
            Anchor(t, new V(endValue, 0, 0, 0), duration, s => new V(endValue, s.Y, s.Z, 0));

        public static Tweener DOAnchorPosY(this RectTransform t, float endValue, float duration, bool snapping = false) =>
            Anchor(t, new V(0, endValue, 0, 0), duration, s => new V(s.X, endValue, s.Z, 0));

        public static Tweener DOAnchorPos(this RectTransform t, Vector2 endValue, float duration, bool snapping = false) =>
            Anchor(t, new V(endValue.x, endValue.y, 0, 0), duration, s => new V(endValue.x, endValue.y, s.Z, 0));

        public static Tweener DOColor(this Image target, Color endValue, float duration) =>
            DOTween.To(target, () => Of(target.color), v => target.color = Col(v), Of(endValue), duration);

        public static Tweener DOFade(this Text target, float endValue, float duration) =>
            Fade(target, () => target.color, c => target.color = c, endValue, duration);

        public static Tweener DOFade(this SpriteRenderer target, float endValue, float duration) =>
            Fade(target, () => target.color, c => target.color = c, endValue, duration);

        public static Tweener DOFade(this AudioSource target, float endValue, float duration) =>
            DOTween.To(target, () => new V(target.volume, 0, 0, 0), v => target.volume = v.X, new V(endValue, 0, 0, 0), duration);
    }
}
