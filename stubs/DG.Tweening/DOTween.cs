// Stand-in for DOTween (DG.Tweening): tweens over getters and setters, the transform shortcuts the
// scripts call, relative values, loops and sequences. They move their values over game time,
// eased out quadratically as DOTween does by default, driven by a hidden updater object that
// survives scene loads.
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();

    public delegate void DOSetter<in T>(T pNewValue);
}

namespace DG.Tweening
{
    public enum LoopType { Restart, Yoyo }

    public enum LogBehaviour { Default, Verbose, ErrorsOnly }

    public class Tween
    {
        internal float duration;
        internal int loops = 1;
        internal LoopType loopType;
        internal bool relative, started;
        internal float elapsed;
        internal UnityEngine.Object target;
        internal Action capture = () => { };
        internal Action<float> apply = p => { };

        internal bool Infinite { get { return loops < 0; } }
        internal float FullDuration { get { return Infinite ? float.PositiveInfinity : duration * loops; } }

        public Tween SetRelative()
        {
            relative = true;
            return this;
        }

        public Tween SetLoops(int loops, LoopType loopType = LoopType.Restart)
        {
            this.loops = loops == 0 ? 1 : loops;
            this.loopType = loopType;
            return this;
        }

        internal virtual void Start()
        {
            started = true;
            capture();
        }

        // Position within one loop, with yoyo loops running backwards on odd rounds.
        internal float LoopPosition(float position)
        {
            if (duration <= 0) return 1;
            int loop = (int)Math.Floor(position / duration);
            float local = position - loop * duration;
            if (!Infinite && loop >= loops)
            {
                loop = loops - 1;
                local = duration;
            }
            float progress = local / duration;
            return loopType == LoopType.Yoyo && loop % 2 == 1 ? 1 - progress : progress;
        }

        internal virtual void Goto(float position)
        {
            float p = LoopPosition(position);
            apply(p * (2 - p));
        }
    }

    public sealed class Sequence : Tween
    {
        readonly List<KeyValuePair<float, Tween>> items = new List<KeyValuePair<float, Tween>>();
        float lastStart;

        void Add(float at, Tween tween)
        {
            DOTween.active.Remove(tween);
            items.Add(new KeyValuePair<float, Tween>(at, tween));
            duration = Math.Max(duration, at + tween.FullDuration);
        }

        public Sequence Append(Tween tween)
        {
            lastStart = duration;
            Add(duration, tween);
            return this;
        }

        public Sequence Join(Tween tween)
        {
            Add(lastStart, tween);
            return this;
        }

        public Sequence Insert(float atPosition, Tween tween)
        {
            Add(atPosition, tween);
            return this;
        }

        public float Duration() { return FullDuration; }

        internal override void Start()
        {
            started = true;
            foreach (KeyValuePair<float, Tween> item in items) item.Value.Start();
        }

        internal override void Goto(float position)
        {
            float time = LoopPosition(position) * duration;
            foreach (KeyValuePair<float, Tween> item in items)
                item.Value.Goto(Math.Min(Math.Max(time - item.Key, 0), item.Value.FullDuration));
        }
    }

    public static class DOTween
    {
        internal static readonly List<Tween> active = new List<Tween>();
        static GameObject updater;

        /// <summary>
        /// Does nothing and returns nothing in this stub, so every argument is ignored; DOTween's
        /// Init sets up its engine with these recycling, safe-mode and logging options and returns
        /// an object for further settings.
        /// </summary>
        public static void Init(bool recycleAllByDefault, bool useSafeMode, LogBehaviour logBehaviour) { }

        internal static T Add<T>(T tween) where T : Tween
        {
            if (updater == null)
            {
                updater = new GameObject("[DOTween]", typeof(Updater));
                UnityEngine.Object.DontDestroyOnLoad(updater);
                active.Clear();
            }
            active.Add(tween);
            return tween;
        }

        static Tween Make<T>(DOGetter<T> getter, DOSetter<T> setter, T endValue, float duration, Func<T, T, float, T> lerp, Func<T, T, T> add)
        {
            Tween tween = new Tween { duration = duration };
            T start = default(T), end = endValue;
            tween.capture = () =>
            {
                start = getter();
                end = tween.relative ? add(start, endValue) : endValue;
            };
            tween.apply = p => setter(lerp(start, end, p));
            return Add(tween);
        }

        public static Tween To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
        {
            return Make(getter, setter, endValue, duration, (a, b, p) => a + (b - a) * p, (a, b) => a + b);
        }

        public static Tween To(DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration)
        {
            return Make(getter, setter, endValue, duration, (a, b, p) => new Color(a.r + (b.r - a.r) * p, a.g + (b.g - a.g) * p,
                a.b + (b.b - a.b) * p, a.a + (b.a - a.a) * p), (a, b) => new Color(a.r + b.r, a.g + b.g, a.b + b.b, a.a + b.a));
        }

        public static Tween To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return Make(getter, setter, endValue, duration, (a, b, p) => a + (b - a) * p, (a, b) => a + b);
        }

        public static Sequence Sequence() { return Add(new Sequence()); }

        class Updater : MonoBehaviour
        {
            void Update()
            {
                foreach (Tween tween in active.ToList())
                {
                    if (!ReferenceEquals(tween.target, null) && tween.target == null)
                    {
                        active.Remove(tween);
                        continue;
                    }
                    if (!tween.started) tween.Start();
                    tween.elapsed += Time.deltaTime;
                    tween.Goto(tween.elapsed);
                    if (tween.elapsed >= tween.FullDuration) active.Remove(tween);
                }
            }
        }
    }

    public static class ShortcutExtensions
    {
        static Tween On(Transform target, Tween tween)
        {
            tween.target = target;
            return tween;
        }

        public static Tween DOMove(this Transform target, Vector3 endValue, float duration)
        {
            return On(target, DOTween.To(() => target.position, x => target.position = x, endValue, duration));
        }

        public static Tween DOMoveX(this Transform target, float endValue, float duration)
        {
            return On(target, DOTween.To(() => target.position.x, x => target.position = new Vector3(x, target.position.y, target.position.z), endValue, duration));
        }

        public static Tween DOMoveY(this Transform target, float endValue, float duration)
        {
            return On(target, DOTween.To(() => target.position.y, y => target.position = new Vector3(target.position.x, y, target.position.z), endValue, duration));
        }

        /// <summary>
        /// Eases each Euler angle separately from the value read at start, so a turn from 350 to 10
        /// degrees sweeps back through 340 degrees, unlike DOTween's default fast rotate mode,
        /// which takes the shortest way round.
        /// </summary>
        public static Tween DORotate(this Transform target, Vector3 endValue, float duration)
        {
            return On(target, DOTween.To(() => target.eulerAngles, x => target.eulerAngles = x, endValue, duration));
        }

        public static Tween DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return On(target, DOTween.To(() => target.localScale, x => target.localScale = x, endValue, duration));
        }

        public static Tween DOScaleY(this Transform target, float endValue, float duration)
        {
            return On(target, DOTween.To(() => target.localScale.y, y => target.localScale = new Vector3(target.localScale.x, y, target.localScale.z), endValue, duration));
        }
    }
}
