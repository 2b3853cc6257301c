// Stand-in for Unity's scene objects: Object, GameObject, Component, Transform, MonoBehaviour.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }
		internal bool destroyed;

		public static bool operator ==(Object a, Object b)
		{
			bool an = a is null || a.destroyed, bn = b is null || b.destroyed;
			return an || bn ? an && bn : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static Object Instantiate(Object original)
		{
			return Instantiate(original, ((GameObject)original).transform.position, Quaternion.identity);
		}
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var go = Engine.Clone((GameObject)original, null);
			go.transform.position = position;
			Engine.Wake(go);
			return go;
		}
		public static void Destroy(Object obj) { Engine.doomed.Add((GameObject)obj); }
		public static void DontDestroyOnLoad(Object target) { ((target as GameObject) ?? (target as Component).gameObject).kept = true; }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;
		internal bool kept, prefab;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { owner = this };
			Engine.objects.Add(this);
		}

		internal bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			if (value == activeSelf) return;
			if (!value) Engine.SendAll(this, "OnDisable");
			activeSelf = value;
			if (value) Engine.SendAll(this, "OnEnable");
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		internal Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.type) == null) AddComponent(r.type);
			var c = (Component)Activator.CreateInstance(type);
			c.owner = this;
			components.Add(c);
			if (!prefab) { Engine.Send(c, "Awake"); Engine.Send(c, "OnEnable"); }
			return c;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		internal Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }

		public static GameObject Find(string name) { return Engine.Live().FirstOrDefault(o => o.name == name); }
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.Live().Where(o => o.tag == tag).ToArray(); }
	}

	public class Component : Object
	{
		internal GameObject owner;
		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public string tag { get { return owner.tag; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public T GetComponent<T>() { return owner.GetComponent<T>(); }
	}

	public enum Space { World, Self }

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		float angle;
		Transform up;
		internal List<Transform> children = new List<Transform>();

		public Vector3 position
		{
			get { return up == null ? localPosition : up.position + localPosition; }
			set { localPosition = up == null ? value : value - up.position; }
		}
		public Vector3 eulerAngles { get { return new Vector3(0, 0, angle); } set { angle = value.z; } }
		public Transform parent
		{
			get { return up; }
			set
			{
				up?.children.Remove(this);
				up = value;
				up?.children.Add(this);
				if (value != null && value.owner.prefab) Engine.MakePrefab(owner);
			}
		}
		public void Rotate(float x, float y, float z) { angle = ((angle + z) % 360 + 360) % 360; }
		public void Rotate(float x, float y, float z, Space relativeTo) { Rotate(x, y, z); }
		public void Rotate(Vector3 eulers) { Rotate(eulers.x, eulers.y, eulers.z); }
		public Transform Find(string n) { return children.FirstOrDefault(c => c.owner.name == n); }
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
		public void StartCoroutine(IEnumerator routine) { Engine.Step(new Engine.Routine { owner = this, body = routine }); }
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		internal Type type;
		public RequireComponent(Type type) { this.type = type; }
	}

	public class HideInInspector : Attribute { }
}
