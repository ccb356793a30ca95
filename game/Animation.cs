/*
 * Base for map animations that play one after another. Each subclass implements Play and must
 * invoke OnFinished when it is done; the owner subscribes to OnFinished and later calls OnRelease.
 * Once released, IsDead turns true, and delayed tween callbacks check it before touching any
 * objects. Static helpers start NGUI scale and alpha tweens.
 */
using System.Collections;
using UnityEngine;

namespace game
{
    abstract class Animation
    {
        public delegate void OnFinishedCb();

        protected MapUI map_ui = null;
        public OnFinishedCb OnFinished = null;


        public abstract void Play();

        public Animation(MapUI ui)
        {
            map_ui = ui;
        }

        public void OnRelease()
        {
            OnFinished = null;
            OnReleaseImpl();
        }

        /// <summary>
        /// True after OnRelease has cleared OnFinished, or when no MapUI was given.
        /// </summary>
        public bool IsDead()
        {
            return map_ui == null || OnFinished == null;
        }

        public virtual void OnReleaseImpl()
        {
        }

        public GameObject GetChild(string path)
        {
            return map_ui.GetChild(path);
        }

        public static void AnimateScale(GameObject go, float from, float to, float time, EventDelegate.Callback on_finished = null, float delay = 0)
        {
            go.SetActive(true);
            go.transform.localScale = new Vector3(from, from, from);
            var tw = TweenScale.Begin(go, time, new Vector3(to, to, to));
            tw.method = UITweener.Method.EaseOut;
            tw.delay = 0;
            if (on_finished != null)
                EventDelegate.Set(tw.onFinished, on_finished);
        }

        public static void AnimateAlpha(GameObject go, float from, float to, float time, EventDelegate.Callback on_finished = null, float delay = 0)
        {
            go.SetActive(true);
            go.GetComponent<UIWidget>().alpha = from;
            var tw = TweenAlpha.Begin(go, time, to);
            tw.delay = delay;
            tw.method = UITweener.Method.EaseOut;
            if (on_finished != null)
                EventDelegate.Set(tw.onFinished, on_finished);
        }

        /// <summary>
        /// Animation is not a MonoBehaviour, so its coroutines are hosted by the MapUI.
        /// </summary>
        public void StartCoroutine(IEnumerator c) {
            map_ui.StartCoroutine(c);
        }
    }
}
