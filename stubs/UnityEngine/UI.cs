// Stand-in for Unity's UI (UnityEngine.UI), events (UnityEngine.Events) and UnityEngine.EventSystems.
// A Text prints "name: text" when it is set, as the player would read it.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		private string content;

		public string text
		{
			get { return this.content; }
			set
			{
				this.content = value;
				Console.WriteLine(this.name + ": " + value);
			}
		}
	}

	public class Image : Behaviour
	{
		public Sprite sprite;

		public Color color = Color.white;

		public float fillAmount = 1f;

		public bool raycastTarget = true;

		public void SetNativeSize()
		{
		}
	}

	public class Button : Behaviour
	{
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		private readonly List<UnityAction> listeners = new List<UnityAction>();

		public void AddListener(UnityAction call)
		{
			this.listeners.Add(call);
		}

		public void Invoke()
		{
			foreach (UnityAction listener in this.listeners.ToArray())
			{
				listener();
			}
		}
	}
}

namespace UnityEngine.EventSystems
{
	public interface IEventSystemHandler
	{
	}
}
