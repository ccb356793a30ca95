// Stands in for GoKitLite's TweenFlow: a timeline of tweens, each started by its action at its
// start time; run as a coroutine, it calls its completion handler once all have ended.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Prime31.GoKitLite
{
	public class TweenFlow
	{
		class Item
		{
			public float startTime;
			public Func<GoKitLite.Tween> action;
		}

		readonly List<Item> _items = new List<Item>();
		readonly List<GoKitLite.Tween> _tweens = new List<GoKitLite.Tween>();
		Action _onComplete;
		bool _stopped;

		public TweenFlow add(float startTime, Func<GoKitLite.Tween> action)
		{
			_items.Add(new Item { startTime = startTime, action = action });
			return this;
		}

		public TweenFlow setCompletionHandler(Action onComplete)
		{
			_onComplete = onComplete;
			return this;
		}

		public IEnumerator start()
		{
			_items.Sort((a, b) => a.startTime.CompareTo(b.startTime));
			float elapsed = 0f;
			int next = 0;
			while (!_stopped)
			{
				while (next < _items.Count && _items[next].startTime <= elapsed)
				{
					var tween = _items[next++].action();
					if (tween != null)
						_tweens.Add(tween);
				}
				if (next >= _items.Count && !_tweens.Exists(t => t.running))
					break;
				yield return null;
				elapsed += Time.deltaTime;
			}
			if (!_stopped && _onComplete != null)
				_onComplete();
		}

		/// <summary>Stops the flow and its tweens (put in their end states when bringToCompletion); the completion handler is not called.</summary>
		public void stop(bool bringToCompletion)
		{
			_stopped = true;
			foreach (var t in _tweens)
				if (t.running)
					GoKitLite.instance.stopTween(t.id, bringToCompletion);
		}
	}
}
