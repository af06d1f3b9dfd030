// Stand-in for UnityEngine.Object and GameObject: named objects that compare equal to null once
// destroyed, and game objects that hold components, find each other by name or path, and wake
// their scripts when they become active.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj) { EngineHost.QueueDestroy(obj); }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null) go.transform.root.gameObject.keepOnLoad = true;
		}

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static implicit operator bool(Object o) { return !IsNull(o); }

		public override bool Equals(object other) { return other is Object o ? this == o : other == null && IsNull(this); }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfValue = true;
		internal bool keepOnLoad;
		readonly Transform ownTransform;

		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			ownTransform = new Transform { gameObject = this };
			components.Add(ownTransform);
			EngineHost.Register(this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return ownTransform; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }

		public bool activeSelf { get { return activeSelfValue; } }

		public bool activeInHierarchy
		{
			get
			{
				if (destroyed || !activeSelfValue) return false;
				Transform parent = ownTransform.parent;
				return parent == null || parent.gameObject.activeInHierarchy;
			}
		}

		public void SetActive(bool value) { EngineHost.SetActive(this, value); }

		/// <summary>
		/// A script type is only found, never made (the scene places scripts). An engine component
		/// that the object lacks is added with default values, since the scenes are not authored.
		/// </summary>
		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c)) return c;
			return IsEngineType(type) ? AddComponent(type) : null;
		}

		public Component GetComponent(string type)
		{
			Type t = EngineHost.FindType(type);
			return t == null ? null : GetComponent(t);
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Component GetComponentInChildren(Type type)
		{
			foreach (GameObject go in EngineHost.SelfAndDescendants(this))
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components)
					if (type.IsInstanceOfType(c)) return c;
			}
			return IsEngineType(type) ? AddComponent(type) : null;
		}

		public Component AddComponent(Type type)
		{
			if (type == typeof(Transform)) return ownTransform;
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			EngineHost.Added(c);
			return c;
		}

		public Component AddComponent(string className) { return AddComponent(EngineHost.FindType(className)); }
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		internal IEnumerable<T> All<T>() { return components.OfType<T>(); }

		static bool IsEngineType(Type type) { return type.Assembly == typeof(GameObject).Assembly && !typeof(MonoBehaviour).IsAssignableFrom(type); }

		/// <summary>
		/// A name, or a path "a/b/c" from a root object. An object of that name that exists but is
		/// inactive gives null; when none exists at all, a plain placeholder is made (with the whole
		/// path), since the art and HUD objects of the scenes are not authored.
		/// </summary>
		public static GameObject Find(string name)
		{
			if (name.Contains("/"))
			{
				string[] parts = name.Trim('/').Split('/');
				GameObject root = EngineHost.Live.FirstOrDefault(g => g.transform.parent == null && g.name == parts[0]) ?? new GameObject(parts[0]);
				Transform found = root.transform;
				for (int i = 1; i < parts.Length; i++) found = found.Find(parts[i]);
				return found.gameObject.activeInHierarchy ? found.gameObject : null;
			}
			GameObject any = null;
			foreach (GameObject g in EngineHost.Live)
			{
				if (g.name != name) continue;
				if (g.activeInHierarchy) return g;
				any = g;
			}
			return any == null ? new GameObject(name) : null;
		}
	}
}
