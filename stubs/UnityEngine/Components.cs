// Stand-in for Unity's built-in components and assets: Camera, Animator (keeps the set triggers),
// Collider2D, BoxCollider2D, Sprite, AudioSource and AudioClip (no sound device here).
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				foreach (GameObject gameObject in Engine.objects)
				{
					Camera camera = gameObject.GetComponent<Camera>();
					// Unity's Camera.main returns an enabled camera tagged MainCamera; this stub
					// ignores tag and enabled and takes the first camera on an active object.
					if (camera != null && gameObject.activeSelf)
					{
						return camera;
					}
				}
				return null;
			}
		}
	}

	public class Animator : Behaviour
	{
		private static readonly Dictionary<int, string> names = new Dictionary<int, string>();

		public readonly List<string> triggers = new List<string>();

		public static int StringToHash(string name)
		{
			int id = 0;
			foreach (char c in name)
			{
				id = id * 31 + c;
			}
			names[id] = name;
			return id;
		}

		public void SetTrigger(string name)
		{
			if (!this.triggers.Contains(name))
			{
				this.triggers.Add(name);
			}
		}

		public void SetTrigger(int id)
		{
			this.SetTrigger(names[id]);
		}

		public void ResetTrigger(int id)
		{
			this.triggers.Remove(names[id]);
		}
	}

	public class Collider2D : Behaviour
	{
	}

	public class BoxCollider2D : Collider2D
	{
	}

	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip)
		{
		}
	}
}
