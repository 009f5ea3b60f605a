// Stand-in for the Unity engine, which can't be had here: its vectors and the engine services
// that the game's scripts call.
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y)
		{
			this.x = x;
			this.y = y;
			this.z = 0f;
		}

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static bool operator ==(Vector3 a, Vector3 b)
		{
			return a.x == b.x && a.y == b.y && a.z == b.z;
		}

		public static bool operator !=(Vector3 a, Vector3 b)
		{
			return !(a == b);
		}
	}

	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero
		{
			get
			{
				return new Vector2(0f, 0f);
			}
		}

		public static implicit operator Vector2(Vector3 v)
		{
			return new Vector2(v.x, v.y);
		}
	}

	public static class Random
	{
		private static readonly System.Random random = new System.Random();

		// The maximum is excluded.
		public static int Range(int minInclusive, int maxExclusive)
		{
			return random.Next(minInclusive, maxExclusive);
		}

		public static float Range(float minInclusive, float maxInclusive)
		{
			// NextDouble stays below 1, so the maximum is never returned, unlike Unity, where the
			// float maximum is inclusive.
			return minInclusive + (float)random.NextDouble() * (maxInclusive - minInclusive);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			// A null message throws here, while Unity logs it as Null.
			Host.Say(message.ToString());
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public static class Input
	{
		public static Vector3 mousePosition
		{
			get
			{
				return Host.Mouse;
			}
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && Host.Click;
		}

		public static bool GetKeyDown(string name)
		{
			return name == Host.Key;
		}
	}

	public struct RaycastHit2D
	{
		public Collider2D collider { get; internal set; }
	}

	public static class Physics2D
	{
		// With a zero direction, as the scripts cast it, the hit is the collider under the point.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			RaycastHit2D hit = new RaycastHit2D();
			hit.collider = Host.Colliders().FirstOrDefault(c => c.Overlaps(origin, Vector2.zero));
			return hit;
		}
	}

	public static class JsonUtility
	{
		public static T FromJson<T>(string json)
		{
			return JsonConvert.DeserializeObject<T>(json);
		}
	}

	public static class Application
	{
		public static string streamingAssetsPath
		{
			get
			{
				return Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
			}
		}

		public static void Quit()
		{
			Host.Ended = true;
			Host.Say("quit");
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// Takes effect at the end of the frame.
		public static void LoadScene(string sceneName)
		{
			Host.pending = sceneName;
		}
	}
}

namespace UnityEngine.UI
{
	public class Slider : Component
	{
		public float value;
		public float minValue;
		public float maxValue;
	}
}
