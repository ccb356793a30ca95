// Stands in for Prime31's GoKitLite: a tween runner. Each tween moves a transform's position,
// rotation or scale (or runs a custom action with the eased progress) over its duration, frame by frame,
// then calls its completion handler and starts the tween chained after it.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Prime31.GoKitLite
{
	public class GoKitLite : MonoBehaviour
	{
		public enum TweenType { Position, Rotation, Scale, Action }

		public class Tween
		{
			public int id;
			public Transform transform;
			public TweenType tweenType;
			public float duration;
			public float delay;
			public bool isRelative;
			public Func<float, float, float> easeFunction;
			public Action<Transform, float> customAction;
			internal Vector3 startVector, targetVector;
			internal float elapsed, waited;
			internal bool started;
			internal bool running;
			Action<Transform> onComplete;
			Tween nextTween;

			public int getId() { return id; }

			public Tween setCompletionHandler(Action<Transform> handler)
			{
				onComplete = handler;
				return this;
			}

			/// <summary>Chains a tween to start when this one ends; returns this tween.</summary>
			public Tween next(Transform trans, TweenType type, float duration, Vector3 target, float delay = 0f, Func<float, float, float> easeFunction = null, bool isRelative = false)
			{
				nextTween = new Tween { transform = trans, tweenType = type, duration = duration, targetVector = target, delay = delay, easeFunction = easeFunction, isRelative = isRelative };
				return this;
			}

			Vector3 current
			{
				get
				{
					switch (tweenType)
					{
						case TweenType.Position: return transform.position;
						case TweenType.Rotation: return transform.eulerAngles;
						case TweenType.Scale: return transform.localScale;
					}
					return Vector3.zero;
				}
				set
				{
					switch (tweenType)
					{
						case TweenType.Position: transform.position = value; break;
						case TweenType.Rotation: transform.eulerAngles = value; break;
						case TweenType.Scale: transform.localScale = value; break;
					}
				}
			}

			void Apply(float t)
			{
				if (tweenType == TweenType.Action)
				{
					if (customAction != null) customAction(transform, t);
				}
				else
				{
					current = Vector3.LerpUnclamped(startVector, targetVector, t);
				}
			}

			/// <summary>Advances by dt; true once the tween has ended.</summary>
			internal bool tick(float dt)
			{
				if (!started)
				{
					// Starts (and takes its start value) once the delay has passed.
					waited += dt;
					if (waited < delay)
						return false;
					dt = waited - delay;
					started = true;
					if (tweenType != TweenType.Action)
					{
						startVector = current;
						if (isRelative) targetVector += startVector;
					}
				}
				elapsed = Mathf.Min(elapsed + dt, duration);
				bool done = elapsed >= duration;
				Apply(done ? 1f : Ease(elapsed));
				return done;
			}

			float Ease(float time)
			{
				if (duration <= 0f) return 1f;
				return easeFunction != null ? easeFunction(time, duration) : time / duration;
			}

			/// <summary>Puts the target in its end state.</summary>
			internal void complete()
			{
				if (!started && tweenType != TweenType.Action)
				{
					startVector = current;
					if (isRelative) targetVector += startVector;
				}
				started = true;
				Apply(1f);
			}

			/// <summary>Calls the completion handler; returns the tween chained after this one.</summary>
			internal Tween finish()
			{
				running = false;
				if (onComplete != null) onComplete(transform);
				return nextTween;
			}
		}

		static GoKitLite _instance;
		static int _lastId = 0;
		readonly List<Tween> _activeTweens = new List<Tween>();

		public static GoKitLite instance
		{
			get
			{
				if (_instance == null)
				{
					var go = new GameObject("GoKitLite");
					DontDestroyOnLoad(go);
					_instance = go.AddComponent<GoKitLite>();
				}
				return _instance;
			}
		}

		Tween Add(Tween tween)
		{
			tween.id = ++_lastId;
			tween.running = true;
			_activeTweens.Add(tween);
			return tween;
		}

		public Tween positionTo(Transform trans, float duration, Vector3 targetPosition, float delay = 0f, Func<float, float, float> easeFunction = null, bool isRelative = false)
		{
			return Add(new Tween { transform = trans, tweenType = TweenType.Position, duration = duration, delay = delay, targetVector = targetPosition, easeFunction = easeFunction, isRelative = isRelative });
		}

		/// <summary>Turns the transform to the Euler angles 'targetEulers'.</summary>
		public Tween rotationTo(Transform trans, float duration, Vector3 targetEulers, float delay = 0f, Func<float, float, float> easeFunction = null, bool isRelative = false)
		{
			return Add(new Tween { transform = trans, tweenType = TweenType.Rotation, duration = duration, delay = delay, targetVector = targetEulers, easeFunction = easeFunction, isRelative = isRelative });
		}

		public Tween scaleTo(Transform trans, float duration, Vector3 targetScale, float delay = 0f, Func<float, float, float> easeFunction = null, bool isRelative = false)
		{
			return Add(new Tween { transform = trans, tweenType = TweenType.Scale, duration = duration, delay = delay, targetVector = targetScale, easeFunction = easeFunction, isRelative = isRelative });
		}

		/// <summary>Calls 'action' every frame with the eased progress from 0 to 1.</summary>
		public Tween customAction(Transform trans, float duration, Action<Transform, float> action, float delay = 0f, Func<float, float, float> easeFunction = null)
		{
			return Add(new Tween { transform = trans, tweenType = TweenType.Action, duration = duration, delay = delay, customAction = action, easeFunction = easeFunction });
		}

		/// <summary>Stops the tween (put in its end state first, with its handler, when bringToCompletion).</summary>
		public bool stopTween(int id, bool bringToCompletion = false)
		{
			for (int i = 0; i < _activeTweens.Count; ++i)
			{
				Tween t = _activeTweens[i];
				if (t.id != id) continue;
				_activeTweens.RemoveAt(i);
				Stop(t, bringToCompletion);
				return true;
			}
			return false;
		}

		/// <summary>Stops every tween of the transform.</summary>
		public void stopAllRefs(Transform trans, bool bringToCompletion = false)
		{
			for (int i = _activeTweens.Count - 1; i >= 0; --i)
			{
				Tween t = _activeTweens[i];
				if (t.transform != trans) continue;
				_activeTweens.RemoveAt(i);
				Stop(t, bringToCompletion);
			}
		}

		static void Stop(Tween t, bool bringToCompletion)
		{
			t.running = false;
			if (bringToCompletion && t.transform != null)
			{
				t.complete();
				t.finish();
			}
		}

		void Update()
		{
			float dt = Time.deltaTime;
			var tweens = _activeTweens.ToArray();
			foreach (Tween t in tweens)
			{
				if (!t.running)
					continue;
				if (t.transform == null)
				{
					_activeTweens.Remove(t);
					t.running = false;
					continue;
				}
				if (!t.tick(dt))
					continue;
				_activeTweens.Remove(t);
				Tween next = t.finish();
				if (next != null)
					Add(next);
			}
		}
	}
}
