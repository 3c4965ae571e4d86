// Stand-in for the Unity engine's objects: Object, GameObject, the component classes and Transform,
// only with the members that the scripts of src/ and the player call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName;

		public virtual string name { get => objectName; set => objectName = value; }

		internal virtual bool alive => !destroyed;

		/// <summary>Takes effect at the end of the frame; null is ignored.</summary>
		public static void Destroy(Object obj)
		{
			if (obj)
				Engine.destroying.Add(obj);
		}

		/// <summary>Keeps the whole GameObject, also when given one of its components.</summary>
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go)
				go.kept = true;
		}

		/// <summary>A destroyed object tests false and equals null.</summary>
		public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && o.alive;

		public static bool operator ==(Object a, Object b)
		{
			bool liveA = a, liveB = b;
			return liveA && liveB ? ReferenceEquals(a, b) : liveA == liveB;
		}

		public static bool operator !=(Object a, Object b) => !(a == b);
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add(this);
		}

		public Transform transform { get; }

		public GameObject gameObject => this;

		/// <summary>Active objects of the loaded level and the kept ones, by exact name, else null.</summary>
		public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name);

		/// <summary>A new script gets its Awake at once.</summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add(c);
			if (c is MonoBehaviour script)
			{
				Engine.scripts.Add(script);
				Engine.Call(script, "Awake");
			}
			return c;
		}

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

		/// <summary>Calls the method on every script of this object.</summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour script)
					Engine.Call(script, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public override string name { get => gameObject.name; set => gameObject.name = value; }

		internal override bool alive => !destroyed && !gameObject.destroyed;

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		public Component GetComponent(Type type) => gameObject.GetComponent(type);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print(object message)
		{
			Engine.output.WriteLine("print " + message);
		}
	}

	/// <summary>No parents here: local values are the world ones.</summary>
	public class Transform : Component
	{
		Quaternion rot = Quaternion.identity;

		public Vector3 position { get; set; }

		public Vector3 localPosition { get => position; set => position = value; }

		public Quaternion rotation { get => rot; set => rot = value.normalized; }

		public Vector3 eulerAngles { get => rot.eulerAngles; set => rot = Quaternion.Euler(value.x, value.y, value.z); }

		public Vector3 localEulerAngles { get => eulerAngles; set => eulerAngles = value; }

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate(float x, float y, float z)
		{
			position += rot * new Vector3(x, y, z);
		}

		/// <summary>Turns about the object's own axes.</summary>
		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			rot = (rot * Quaternion.Euler(xAngle, yAngle, zAngle)).normalized;
		}

		public Vector3 TransformDirection(Vector3 direction) => rot * direction;

		public void LookAt(Transform target) => LookAt(target.position, Vector3.up);

		public void LookAt(Transform target, Vector3 worldUp) => LookAt(target.position, worldUp);

		public void LookAt(Vector3 worldPosition) => LookAt(worldPosition, Vector3.up);

		/// <summary>Turns the forward (+z) axis toward the point; a zero up means world up.</summary>
		public void LookAt(Vector3 worldPosition, Vector3 worldUp)
		{
			Vector3 forward = worldPosition - position;
			Vector3 up = worldUp.magnitude == 0 ? Vector3.up : worldUp;
			if (forward.magnitude > 0 && Vector3.Cross(up, forward).magnitude > 0)
				rot = Quaternion.LookRotation(forward, up);
		}
	}
}
