// Stand-in for the engine (UnityEngine): scene objects, components and their hierarchy.
// It is not the engine: no physics and no rendering; objects hold the state that the scripts read.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		public override string ToString() => name;
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool activeSelf = true;
		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; }

		/// <summary>A new object in the loaded level, with its Transform.</summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

		/// <summary>The components of type T on this object and on all objects below it.</summary>
		public T[] GetComponentsInChildren<T>() where T : class
		{
			var found = new List<T>(components.OfType<T>());
			foreach (Transform child in transform.children)
				found.AddRange(child.gameObject.GetComponentsInChildren<T>());
			return found.ToArray();
		}

		public void SetActive(bool value) => activeSelf = value;
		public bool active { get => activeSelf; set => activeSelf = value; }
		/// <summary>Active itself and under active parents.</summary>
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public Light light => GetComponent<Light>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();

		/// <summary>The active object of the loaded level with this name, or null.</summary>
		public static GameObject Find(string name) => Engine.scene.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

		/// <summary>Calls the method of that name on each script of this object that has one.</summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (var script in components.OfType<MonoBehaviour>().ToList())
				Engine.Call(script, methodName, value);
		}
	}

	public class Component : Object
	{
		GameObject owner;
		public GameObject gameObject { get => owner; internal set { owner = value; name = value.name; } }
		public Transform transform => gameObject.transform;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		public static void print(object message) => Debug.Log(message);
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 eulerAngles;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get => parentTransform;
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		/// <summary>The unit direction the object faces: +z turned by pitch (x) and yaw (y).</summary>
		public Vector3 forward
		{
			get
			{
				float pitch = eulerAngles.x * Mathf.Deg2Rad, yaw = eulerAngles.y * Mathf.Deg2Rad;
				return new Vector3(MathF.Sin(yaw) * MathF.Cos(pitch), -MathF.Sin(pitch), MathF.Cos(yaw) * MathF.Cos(pitch));
			}
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public class Light : Behaviour { }

	public struct Bounds
	{
		public Vector3 size;
		public Bounds(Vector3 size) { this.size = size; }
	}

	public class Collider : Component
	{
		public Bounds bounds;
	}

	public class Collision
	{
		public GameObject gameObject { get; }
		public Collision(GameObject other) { gameObject = other; }
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Font : Object { }

	/// <summary>A screen-space picture placed by its object's viewport position plus its pixelInset.</summary>
	public class GUITexture : Behaviour
	{
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;
		public Texture texture;

		/// <summary>Its rect on the screen, in pixels from the bottom left.</summary>
		public Rect screenRect => new Rect(transform.position.x * Screen.width + pixelInset.x, transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);

		public bool HitTest(Vector3 screenPosition) => screenRect.Contains(screenPosition);
	}
}
