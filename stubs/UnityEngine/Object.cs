// Stand-in for Unity's object model: Object, GameObject, Component, Behaviour, MonoBehaviour, Transform
// and ScriptableObject. Messages (Awake, OnEnable, Start, Update, OnDisable, OnDestroy) are found by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// No == override here, so a destroyed object never compares equal to null, unlike in Unity.
	/// </summary>
	public class Object
	{
		private string objectName;

		public virtual string name
		{
			get { return this.objectName; }
			set { this.objectName = value; }
		}

		public override string ToString()
		{
			return this.name;
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			// Unlike Unity, only a GameObject can be cloned here. Rotation is ignored, children
			// are not copied, and fields are copied by reference, so a clone shares arrays and
			// lists with its original.
			GameObject source = original as GameObject;
			GameObject copy = new GameObject(source.name + "(Clone)", false);
			copy.transform.position = position;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component component in source.components)
			{
				if (component is Transform)
				{
					continue;
				}
				Component clone = copy.Attach((Component)Activator.CreateInstance(component.GetType()));
				for (Type type = component.GetType(); type != typeof(MonoBehaviour) && type != typeof(Component); type = type.BaseType)
				{
					foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						field.SetValue(clone, field.GetValue(component));
					}
				}
			}
			copy.SetActive(true);
			return copy as T;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		internal bool destroyed;

		private bool active;

		public Transform transform { get; private set; }

		public GameObject(string name) : this(name, true)
		{
		}

		internal GameObject(string name, bool active)
		{
			this.name = name;
			this.active = active;
			this.transform = this.AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf
		{
			get { return this.active; }
		}

		public void SetActive(bool value)
		{
			if (value == this.active || this.destroyed)
			{
				return;
			}
			this.active = value;
			foreach (Component component in this.components.ToArray())
			{
				MonoBehaviour behaviour = component as MonoBehaviour;
				if (behaviour == null)
				{
					continue;
				}
				if (value)
				{
					behaviour.Activate();
				}
				else
				{
					behaviour.Deactivate();
				}
			}
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)this.Attach(new T());
		}

		internal Component Attach(Component component)
		{
			component.gameObject = this;
			this.components.Add(component);
			if (this.active && component is MonoBehaviour)
			{
				((MonoBehaviour)component).Activate();
			}
			return component;
		}

		public T GetComponent<T>()
		{
			foreach (Component component in this.components)
			{
				if (component is T)
				{
					return (T)(object)component;
				}
			}
			return default(T);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return this.gameObject.transform; }
		}

		public T GetComponent<T>()
		{
			return this.gameObject.GetComponent<T>();
		}

		public override string name
		{
			get { return this.gameObject.name; }
			set { this.gameObject.name = value; }
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field in this stub: changing it sends no OnEnable or OnDisable, which Unity
		/// sends when enabled changes on an active object.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;

		internal bool started;

		internal bool Alive
		{
			get { return this.enabled && this.gameObject.activeSelf && !this.gameObject.destroyed; }
		}

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.StartRoutine(this, routine);
		}

		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add(new Engine.Invocation { owner = this, method = methodName, at = Engine.time + time });
		}

		internal object Call(string method)
		{
			MethodInfo info = this.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			return info == null ? null : info.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		internal void Activate()
		{
			if (!this.awoken)
			{
				this.awoken = true;
				this.Call("Awake");
			}
			if (this.enabled)
			{
				this.Call("OnEnable");
			}
		}

		internal void Deactivate()
		{
			if (this.enabled)
			{
				this.Call("OnDisable");
			}
			Engine.routines.RemoveAll(r => r.owner == this);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;

		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		public Vector3 localPosition
		{
			get { return this.position; }
			set { this.position = value; }
		}

		public void Translate(float x, float y, float z)
		{
			this.position = new Vector3(this.position.x + x, this.position.y + y, this.position.z + z);
		}
	}

	public class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject, new()
		{
			T asset = new T();
			asset.name = typeof(T).Name;
			return asset;
		}
	}
}
