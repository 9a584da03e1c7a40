// Stand-in for the Unity engine: only what the game's scripts and the example call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);

		public override string ToString () => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public static class Random
	{
		static System.Random rng = new System.Random ();

		public static int Range (int min, int max) => rng.Next (min, max);

		public static Vector3 insideUnitSphere {
			get {
				while (true) {
					var v = new Vector3 (rng.NextSingle () * 2 - 1, rng.NextSingle () * 2 - 1, rng.NextSingle () * 2 - 1);
					if (v.x * v.x + v.y * v.y + v.z * v.z <= 1)
						return v;
				}
			}
		}
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Application
	{
		public static void OpenURL (string url) => Console.WriteLine ("OpenURL " + url);
	}

	public class GameObject
	{
		public string name;
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }
		List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
		}

		public GameObject gameObject => this;

		/// <summary>
		/// Only sets the flag; Unity's SetActive also sends OnEnable or OnDisable and changes
		/// activeInHierarchy, which this stub leaves out.
		/// </summary>
		public void SetActive (bool value) => activeSelf = value;

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		public T AddComponent<T> () where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add (c);
			return c;
		}

		public void SendMessage (string methodName)
		{
			// A message no component handles is skipped silently here; Unity logs a no-receiver
			// error by default.
			foreach (var c in components.ToArray ())
				c.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke (c, null);
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class Transform : Component
	{
		public Vector3 position, forward = new Vector3 (0, 0, 1), up = new Vector3 (0, 1, 0);

		public void RotateAround (Vector3 point, Vector3 axis, float angle)
		{
			var q = System.Numerics.Quaternion.CreateFromAxisAngle (System.Numerics.Vector3.Normalize (new System.Numerics.Vector3 (axis.x, axis.y, axis.z)), angle * MathF.PI / 180);
			Vector3 Turn (Vector3 v)
			{
				var r = System.Numerics.Vector3.Transform (new System.Numerics.Vector3 (v.x, v.y, v.z), q);
				return new Vector3 (r.X, r.Y, r.Z);
			}
			position = point + Turn (position - point);
			forward = Turn (forward);
			up = Turn (up);
		}
	}

	public class Rigidbody : Component
	{
		/// <summary>
		/// These are only stored; nothing here moves or turns the object, unlike Unity's physics.
		/// </summary>
		public Vector3 velocity, angularVelocity;
	}

	public class Camera : Component
	{
	}

	public class MonoBehaviour : Component
	{
		public static void print (object message) => Console.WriteLine (message);
	}
}

namespace UnityEngine.Scripting
{
	public class PreserveAttribute : Attribute
	{
	}
}
