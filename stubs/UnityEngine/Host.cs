// Stand-in for the part of the Unity player that drives the scripts: the scene table, the frame
// loop, input, the console and, in place of the renderer, a text view of the scene.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine.UI;

namespace UnityEngine
{
	public static class Host
	{
		// One frame's time: a sixteenth of a second, exact in a float.
		public const float Step = 1f / 16f;

		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
		public static readonly List<GameObject> Objects = new List<GameObject>();
		public static readonly List<string> Output = new List<string>();
		public static Vector3 Mouse;
		public static bool Click;
		public static string Key;
		public static bool Ended;
		internal static readonly List<Component> components = new List<Component>();
		internal static readonly List<GameObject> destroyed = new List<GameObject>();
		internal static string pending;
		private static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();

		public static void Say(string line)
		{
			Output.Add(line);
			Console.WriteLine(line);
		}

		public static void Load(string name)
		{
			Objects.Clear();
			components.Clear();
			destroyed.Clear();
			touching.Clear();
			pending = null;
			Say("scene " + name);
			Scenes[name]();
		}

		// A prefab is an asset: it stays out of the scene until it is instantiated.
		public static void KeepOut(GameObject prefab)
		{
			foreach (GameObject part in Tree(prefab))
			{
				Objects.Remove(part);
				components.RemoveAll(c => c.gameObject == part);
			}
		}

		public static void Run(float seconds)
		{
			for (int frame = (int)Math.Round(seconds / Step); frame > 0; frame--)
			{
				Frame();
			}
		}

		public static void Frame()
		{
			Time.deltaTime = Step;
			MonoBehaviour[] scripts = components.OfType<MonoBehaviour>().ToArray();
			foreach (MonoBehaviour script in scripts.Where(s => !s.started && s.gameObject.activeInHierarchy))
			{
				script.started = true;
				Send(script, "Start");
			}
			foreach (MonoBehaviour script in scripts.Where(s => s.started && s.gameObject.activeInHierarchy))
			{
				Send(script, "Update");
			}
			Exits();
			foreach (GameObject gone in destroyed)
			{
				gone.transform.parent?.children.Remove(gone.transform);
				KeepOut(gone);
			}
			destroyed.Clear();
			Click = false;
			Key = null;
			if (pending != null)
			{
				Load(pending);
			}
		}

		internal static BoxCollider2D[] Colliders()
		{
			return components.OfType<BoxCollider2D>().Where(c => c.gameObject.activeInHierarchy).ToArray();
		}

		// Two boxes that overlapped at the last frame and no longer do are told of it.
		private static void Exits()
		{
			BoxCollider2D[] boxes = Colliders();
			HashSet<(BoxCollider2D, BoxCollider2D)> now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
			for (int i = 0; i < boxes.Length; i++)
			{
				for (int j = i + 1; j < boxes.Length; j++)
				{
					if (boxes[i].Overlaps(boxes[j].Center(), boxes[j].Half()))
					{
						now.Add((boxes[i], boxes[j]));
					}
				}
			}
			foreach ((BoxCollider2D a, BoxCollider2D b) in touching.Where(pair => !now.Contains(pair)))
			{
				Tell(a, b);
				Tell(b, a);
			}
			touching = now;
		}

		private static void Tell(BoxCollider2D to, BoxCollider2D other)
		{
			if (Objects.Contains(to.gameObject))
			{
				foreach (MonoBehaviour script in to.gameObject.components.OfType<MonoBehaviour>().ToArray())
				{
					Send(script, "OnTriggerExit2D", other);
				}
			}
		}

		// Messages are private methods found by name; a script's exception is printed and the
		// frame goes on.
		private static void Send(MonoBehaviour script, string message, params object[] arguments)
		{
			MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try
			{
				method?.Invoke(script, arguments);
			}
			catch (TargetInvocationException e)
			{
				Say(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
		}

		private static IEnumerable<GameObject> Tree(GameObject root)
		{
			return new[] { root }.Concat(root.transform.children.SelectMany(c => Tree(c.gameObject))).ToArray();
		}

		// One line per active object by path: where it is and what it shows.
		public static string Draw()
		{
			StringBuilder view = new StringBuilder();
			foreach (GameObject shown in Objects.Where(o => o.activeInHierarchy))
			{
				string path = shown.name;
				for (Transform parent = shown.transform.parent; parent != null; parent = parent.parent)
				{
					path = parent.gameObject.name + "/" + path;
				}
				Vector3 position = shown.transform.position;
				view.Append(string.Format(CultureInfo.InvariantCulture, "{0} ({1}, {2})", path, position.x, position.y));
				if (shown.transform.localScale != new Vector3(1f, 1f, 1f))
				{
					view.Append(string.Format(CultureInfo.InvariantCulture, " scale {0}", shown.transform.localScale.x));
				}
				foreach (Component component in shown.components)
				{
					TextMesh text = component as TextMesh;
					SpriteRenderer picture = component as SpriteRenderer;
					Slider slider = component as Slider;
					Animator animator = component as Animator;
					if (text != null)
					{
						view.Append(" \"" + text.text + "\"");
					}
					if (picture != null && picture.sprite != null)
					{
						view.Append(" [" + picture.sprite.name + "]");
					}
					if (slider != null)
					{
						view.Append(string.Format(CultureInfo.InvariantCulture, " slider {0}", slider.value));
					}
					if (animator != null)
					{
						view.Append(string.Concat(animator.values.Select(v => " " + v.Key + "=" + v.Value)));
					}
				}
				view.AppendLine();
			}
			return view.ToString();
		}
	}
}
