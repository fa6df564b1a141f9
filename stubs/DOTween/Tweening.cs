// Stand-in for DOTween (DG.Tweening): not DOTween's code, written from what the game's scripts call.
// Tweens advance with the engine's frames (game time), end exactly on their end value at their duration,
// call OnUpdate each step, and stop when their target is destroyed.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>The default (0) is linear.</summary>
    public enum Ease { InOutQuad = 1, InOutCubic }

    public delegate void TweenCallback();

    public class Tween
    {
        internal static readonly List<Tween> running = new List<Tween>();
        static GameObject runner;

        internal readonly Transform target;
        readonly float duration;
        readonly Vector3 value;
        readonly Func<Transform, Vector3> get;
        readonly Action<Transform, Vector3> set;
        readonly bool angle;
        Vector3 start, end;
        float elapsed;
        bool begun, relative;
        Ease ease;
        TweenCallback onUpdate;

        internal Tween(Transform target, Vector3 value, float duration, Func<Transform, Vector3> get, Action<Transform, Vector3> set, bool angle = false)
        {
            this.target = target; this.value = value; this.duration = duration; this.get = get; this.set = set; this.angle = angle;
            running.Add(this);
            if (!runner) runner = new GameObject("[DOTween]").AddComponent<TweenRunner>().gameObject;
        }

        /// <summary>
        /// A tween with no SetEase runs linear in this stub; DOTween's default ease is OutQuad.
        /// </summary>
        public Tween SetEase(Ease ease) { this.ease = ease; return this; }
        /// <summary>The end value is added to the value at the start.</summary>
        public Tween SetRelative() { relative = true; return this; }
        public Tween OnUpdate(TweenCallback action) { onUpdate = action; return this; }

        /// <summary>One step; false once finished or its target is gone.</summary>
        internal bool Step(float dt)
        {
            if (target == null) return false;
            if (!begun)
            {
                begun = true;
                start = get(target);
                end = relative ? start + value : value;
                if (angle) end.z = start.z + Mathf.DeltaAngle(start.z, value.z);
            }
            elapsed += dt;
            float t = duration <= 0 ? 1 : Mathf.Clamp01(elapsed / duration);
            set(target, t >= 1 ? end : start + (end - start) * Eased(t));
            onUpdate?.Invoke();
            return t < 1;
        }

        float Eased(float t)
        {
            switch (ease)
            {
                case Ease.InOutQuad: return t < 0.5f ? 2 * t * t : 1 - 2 * (1 - t) * (1 - t);
                case Ease.InOutCubic: return t < 0.5f ? 4 * t * t * t : 1 - 4 * (1 - t) * (1 - t) * (1 - t);
                default: return t;
            }
        }
    }

    /// <summary>Steps the running tweens once a frame.</summary>
    public class TweenRunner : MonoBehaviour
    {
        void Update()
        {
            foreach (Tween t in Tween.running.ToArray())
                if (!t.Step(Time.deltaTime)) Tween.running.Remove(t);
        }
    }

    public static class ShortcutExtensions
    {
        public static Tween DOScale(this Transform t, float endValue, float duration) => t.DOScale(new Vector3(endValue, endValue, endValue), duration);
        public static Tween DOScale(this Transform t, Vector3 endValue, float duration)
            => new Tween(t, endValue, duration, x => x.localScale, (x, v) => x.localScale = v);
        public static Tween DOMoveX(this Transform t, float endValue, float duration)
            => new Tween(t, new Vector3(endValue, 0, 0), duration, x => new Vector3(x.position.x, 0, 0), (x, v) => x.position = new Vector3(v.x, x.position.y, x.position.z));
        public static Tween DOMoveY(this Transform t, float endValue, float duration)
            => new Tween(t, new Vector3(0, endValue, 0), duration, x => new Vector3(0, x.position.y, 0), (x, v) => x.position = new Vector3(x.position.x, v.y, x.position.z));
        /// <summary>Turns about z by the shorter way to endValue.z.</summary>
        public static Tween DOLocalRotate(this Transform t, Vector3 endValue, float duration)
            => new Tween(t, endValue, duration, x => x.localRotation.eulerAngles, (x, v) => x.localRotation = Quaternion.Euler(0, 0, v.z), true);
        /// <summary>
        /// snapping is ignored here; in DOTween, true rounds the tweened values to whole numbers.
        /// </summary>
        public static Tween DOAnchorPos(this RectTransform t, Vector2 endValue, float duration, bool snapping = false)
            => new Tween(t, endValue, duration, x => ((RectTransform)x).anchoredPosition, (x, v) => ((RectTransform)x).anchoredPosition = v);
        /// <summary>Stops the running tweens of this target.</summary>
        public static void DOKill(this Component t) => Tween.running.RemoveAll(x => x.target == t.transform);
    }
}
