// Stand-in for DOTween (DG.Tweening): DOTween.To moves a float to its end value, evenly, frame by
// frame over the duration in scaled time, then calls OnComplete.
using System.Collections.Generic;

namespace DG.Tweening.Core
{
	public delegate T DOGetter<out T>();

	public delegate void DOSetter<in T>(T value);
}

namespace DG.Tweening
{
	using DG.Tweening.Core;

	public delegate void TweenCallback();

	public class Tweener
	{
		internal DOSetter<float> setter;
		internal float start;
		internal float end;
		internal float duration;
		internal float elapsed;
		internal TweenCallback onComplete;

		public Tweener OnComplete(TweenCallback action)
		{
			this.onComplete = action;
			return this;
		}
	}

	public static class DOTween
	{
		private static readonly List<Tweener> tweens = new List<Tweener>();

		public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
		{
			Tweener tween = new Tweener { setter = setter, start = getter(), end = endValue, duration = duration };
			tweens.Add(tween);
			return tween;
		}

		internal static void Step(float deltaTime)
		{
			foreach (Tweener tween in tweens.ToArray())
			{
				tween.elapsed += deltaTime;
				if (tween.elapsed + 1e-4f < tween.duration)
				{
					// This stub moves in a straight line, while DOTween's default ease is OutQuad.
					tween.setter(tween.start + (tween.end - tween.start) * tween.elapsed / tween.duration);
					continue;
				}
				tweens.Remove(tween);
				tween.setter(tween.end);
				if (tween.onComplete != null)
				{
					tween.onComplete();
				}
			}
		}
	}
}
