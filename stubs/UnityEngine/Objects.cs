// Stand-in for the Unity engine, which can't be had here: its objects and components, with only
// the members that the game's scripts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}

	public class Object
	{
		public string name;

		// Copies the component's whole object, with its children, into the scene.
		public static T Instantiate<T>(T original) where T : Object
		{
			Component component = original as Component;
			// Only components can be copied here: a GameObject gives a null cast and throws, while
			// Unity also instantiates GameObjects. MemberwiseClone leaves arrays shared between
			// copy and original, unlike Unity's copy.
			GameObject copy = component.gameObject.Copy(null);
			return (T)(object)copy.components[component.gameObject.components.IndexOf(component)];
		}

		// Objects are taken out of the scene at the end of the frame.
		public static void Destroy(Object obj)
		{
			// A component throws InvalidCastException here, while Unity destroys just that
			// component.
			Host.destroyed.Add((GameObject)obj);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name, GameObject parent = null)
		{
			this.name = name;
			this.activeSelf = true;
			this.transform = this.AddComponent<Transform>();
			if (parent != null)
			{
				this.transform.parent = parent.transform;
				parent.transform.children.Add(this.transform);
			}
			Host.Objects.Add(this);
		}

		public Transform transform { get; private set; }

		public GameObject gameObject
		{
			get
			{
				return this;
			}
		}

		public bool activeSelf { get; private set; }

		public bool activeInHierarchy
		{
			get
			{
				return this.activeSelf && (this.transform.parent == null || this.transform.parent.gameObject.activeInHierarchy);
			}
		}

		// Only active objects are found, as in Unity.
		public static GameObject Find(string name)
		{
			return Host.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		public void SetActive(bool value)
		{
			// Only the flag changes here; Unity would also call OnEnable or OnDisable.
			this.activeSelf = value;
		}

		public T GetComponent<T>()
		{
			return this.components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component
		{
			T component = (T)Activator.CreateInstance(typeof(T));
			this.Attach(component);
			return component;
		}

		public T GetComponentInChildren<T>()
		{
			return this.GetComponentsInChildren<T>().FirstOrDefault();
		}

		public T[] GetComponentsInChildren<T>()
		{
			// Inactive children are included here, while Unity's default skips them.
			return this.components.OfType<T>().Concat(this.transform.children.SelectMany(c => c.gameObject.GetComponentsInChildren<T>())).ToArray();
		}

		private void Attach(Component component)
		{
			component.gameObject = this;
			this.components.Add(component);
			Host.components.Add(component);
		}

		internal GameObject Copy(GameObject parent)
		{
			GameObject copy = new GameObject(this.name, parent);
			copy.activeSelf = this.activeSelf;
			copy.transform.localPosition = this.transform.localPosition;
			copy.transform.localScale = this.transform.localScale;
			foreach (Component component in this.components.Skip(1))
			{
				copy.Attach(component.Clone());
			}
			foreach (Transform child in this.transform.children.ToArray())
			{
				child.gameObject.Copy(copy);
			}
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get
			{
				return this.gameObject.transform;
			}
		}

		public T GetComponent<T>()
		{
			return this.gameObject.GetComponent<T>();
		}

		public T GetComponentInChildren<T>()
		{
			return this.gameObject.GetComponentInChildren<T>();
		}

		public T[] GetComponentsInChildren<T>()
		{
			return this.gameObject.GetComponentsInChildren<T>();
		}

		internal Component Clone()
		{
			return (Component)this.MemberwiseClone();
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
	}

	public class Transform : Component
	{
		internal Transform parent;
		internal readonly List<Transform> children = new List<Transform>();
		internal Vector3 localPosition;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		public Vector3 position
		{
			get
			{
				// Parent scale is ignored: the position is a plain sum of local positions, unlike
				// Unity.
				Vector3 origin = this.parent == null ? new Vector3(0f, 0f) : this.parent.position;
				return new Vector3(origin.x + this.localPosition.x, origin.y + this.localPosition.y, origin.z + this.localPosition.z);
			}
			set
			{
				Vector3 origin = this.parent == null ? new Vector3(0f, 0f) : this.parent.position;
				this.localPosition = new Vector3(value.x - origin.x, value.y - origin.y, value.z - origin.z);
			}
		}

		// Inactive children are found too, as in Unity.
		public Transform Find(string name)
		{
			return this.children.FirstOrDefault(c => c.gameObject.name == name);
		}
	}

	public class Collider2D : Behaviour
	{
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 offset;
		public Vector2 size = new Vector2(1f, 1f);

		// The box in the world: position plus offset, size times scale.
		internal Vector2 Center()
		{
			Vector3 position = this.transform.position;
			Vector3 scale = this.transform.localScale;
			return new Vector2(position.x + this.offset.x * scale.x, position.y + this.offset.y * scale.y);
		}

		internal Vector2 Half()
		{
			Vector3 scale = this.transform.localScale;
			return new Vector2(Math.Abs(this.size.x * scale.x) / 2f, Math.Abs(this.size.y * scale.y) / 2f);
		}

		internal bool Overlaps(Vector2 center, Vector2 half)
		{
			Vector2 mine = this.Center();
			Vector2 reach = this.Half();
			return Math.Abs(mine.x - center.x) < reach.x + half.x && Math.Abs(mine.y - center.y) < reach.y + half.y;
		}
	}

	public class TextMesh : Component
	{
		public string text;
	}

	// Art is not drawn here: a sprite is a blank placeholder with a name.
	public class Sprite : Object
	{
		public Sprite(string name)
		{
			this.name = name;
		}
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}

	// Keeps what was set; a trigger stays set.
	public class Animator : Behaviour
	{
		internal readonly SortedDictionary<string, string> values = new SortedDictionary<string, string>();

		public void SetBool(string name, bool value)
		{
			this.values[name] = value.ToString();
		}

		public void SetTrigger(string name)
		{
			this.values[name] = "set";
		}
	}

	// Screen and world are the same, one to one.
	public class Camera : Behaviour
	{
		public static Camera main { get; } = new Camera();

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return position;
		}
	}
}
