// Stand-in for Unity's player loop: runs frames of 0.02 s scaled by Time.timeScale, and in each one
// Start and Update, the coroutines, the Invokes and the tweens, then the destroys and level loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Play")]
[assembly: InternalsVisibleTo("Tests")]

namespace UnityEngine
{
	public static class Engine
	{
		private const float FrameTime = 0.02f;

		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			public double resumeAt;
		}

		internal class Invocation
		{
			public MonoBehaviour owner;
			public string method;
			public double at;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();

		internal static readonly List<GameObject> destroyed = new List<GameObject>();

		internal static readonly List<Routine> routines = new List<Routine>();

		internal static readonly List<Invocation> invokes = new List<Invocation>();

		internal static double time;

		internal static int frameCount;

		internal static bool loadPending;

		public static void Run(float seconds)
		{
			int frames = (int)Math.Round(seconds / FrameTime);
			for (int i = 0; i < frames; i++)
			{
				Frame();
			}
		}

		private static void Frame()
		{
			frameCount++;
			Time.deltaTime = FrameTime * Time.timeScale;
			time += Time.deltaTime;
			List<MonoBehaviour> live = new List<MonoBehaviour>();
			foreach (GameObject gameObject in objects.ToArray())
			{
				foreach (Component component in gameObject.components.ToArray())
				{
					if (component is MonoBehaviour && ((MonoBehaviour)component).Alive)
					{
						live.Add((MonoBehaviour)component);
					}
				}
			}
			foreach (MonoBehaviour behaviour in live)
			{
				if (!behaviour.started && behaviour.Alive)
				{
					behaviour.started = true;
					IEnumerator routine = behaviour.Call("Start") as IEnumerator;
					if (routine != null)
					{
						behaviour.StartCoroutine(routine);
					}
				}
			}
			// Only Start and Update are sent; Unity also sends FixedUpdate and LateUpdate each
			// frame, which never run in this stub.
			foreach (MonoBehaviour behaviour in live)
			{
				if (behaviour.Alive)
				{
					behaviour.Call("Update");
				}
			}
			foreach (Routine routine in routines.ToArray())
			{
				if (routines.Contains(routine) && routine.frame < frameCount && time + 1e-6 >= routine.resumeAt)
				{
					Advance(routine);
				}
			}
			foreach (Invocation invocation in invokes.ToArray())
			{
				if (time + 1e-6 >= invocation.at)
				{
					invokes.Remove(invocation);
					if (!invocation.owner.gameObject.destroyed)
					{
						invocation.owner.Call(invocation.method);
					}
				}
			}
			DG.Tweening.DOTween.Step(Time.deltaTime);
			EndOfFrame();
		}

		internal static void StartRoutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine routine = new Routine { owner = owner, body = body };
			routines.Add(routine);
			Advance(routine);
		}

		private static void Advance(Routine routine)
		{
			if (!routine.body.MoveNext())
			{
				routines.Remove(routine);
				return;
			}
			// Only WaitForSeconds delays here. Unity waits for the physics step on
			// WaitForFixedUpdate, and for a nested coroutine when one is yielded, but this stub
			// resumes both on the next frame.
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.frame = frameCount;
			routine.resumeAt = wait == null ? time : time + wait.seconds;
		}

		/// <summary>
		/// Ends the current frame: destroys what was destroyed, and every object once a level load
		/// is pending. The start calls it after each command too.
		/// </summary>
		public static void EndOfFrame()
		{
			if (loadPending)
			{
				loadPending = false;
				destroyed.AddRange(objects);
			}
			foreach (GameObject gameObject in destroyed.ToArray())
			{
				DestroyNow(gameObject);
			}
			destroyed.Clear();
		}

		public static void Clear()
		{
			destroyed.AddRange(objects);
			EndOfFrame();
			invokes.Clear();
		}

		private static void DestroyNow(GameObject gameObject)
		{
			if (gameObject.destroyed)
			{
				return;
			}
			foreach (Component component in gameObject.components.ToArray())
			{
				MonoBehaviour behaviour = component as MonoBehaviour;
				if (behaviour != null && behaviour.awoken)
				{
					if (gameObject.activeSelf && behaviour.enabled)
					{
						behaviour.Call("OnDisable");
					}
					behaviour.Call("OnDestroy");
				}
			}
			gameObject.destroyed = true;
			objects.Remove(gameObject);
			routines.RemoveAll(r => r.owner.gameObject == gameObject);
			invokes.RemoveAll(i => i.owner.gameObject == gameObject);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class WaitForFixedUpdate
	{
	}
}
