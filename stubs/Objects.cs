// A stand-in for Unity's objects, components and scripts: only the members that the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		internal virtual Object Copy() => (Object)MemberwiseClone();

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<Object, Object>();
			// Only a GameObject or a Component can be copied here; any other Object, such as a
			// Material, throws on the cast, while Unity clones it.
			var go = ((original as Component)?.gameObject ?? (GameObject)original).Copy(map, null);
			go.name += "(Clone)";
			go.transform.position = position;
			go.transform.rotation = rotation;
			Host.Say("instantiated " + go.name + " " + position);
			var scripts = map.Values.OfType<MonoBehaviour>().ToList();
			foreach (var b in scripts)
				for (var type = b.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
					foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (f.GetValue(b) is Object o && map.TryGetValue(o, out var copy))
							f.SetValue(b, copy);
			foreach (var b in scripts)
				if (b.gameObject.live)
					b.Wake();
			return map[original];
		}

		public static void Destroy(Object obj) => Destroy(obj, 0);

		public static void Destroy(Object obj, float t)
		{
			// Only a GameObject is destroyed here; a component passed in is ignored, while Unity
			// removes it from its object.
			if (obj is GameObject go)
				Host.doomed.Add((go, Time.time + t));
		}

		public static void DestroyObject(Object obj) => Destroy(obj);

		/// <summary>
		/// A component passed in is ignored here too, unlike Unity, which removes it at once.
		/// </summary>
		public static void DestroyImmediate(Object obj) => (obj as GameObject)?.Remove();

		public static Object[] FindObjectsOfType(Type type)
		{
			var found = Host.scene.Where(g => g.live).SelectMany(g => g.parts).Where(type.IsInstanceOfType).ToArray();
			var typed = Array.CreateInstance(type, found.Length);
			Array.Copy(found, typed, found.Length);
			return (Object[])typed;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> parts = new List<Component>();
		internal bool alive = true;
		public bool active = true;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			parts.Add(c);
			return c;
		}

		internal T Get<T>() where T : Component => parts.OfType<T>().FirstOrDefault();

		public Renderer renderer => Get<Renderer>();
		public Animation animation => Get<Animation>();

		internal bool live => alive && active && (transform.p == null || transform.p.gameObject.live);

		internal GameObject Copy(Dictionary<Object, Object> map, Transform parent)
		{
			var go = new GameObject(name) { active = active };
			map[this] = go;
			map[transform] = go.transform;
			go.transform.localPosition = transform.localPosition;
			go.transform.localRotation = transform.localRotation;
			go.transform.p = parent;
			parent?.children.Add(go.transform);
			foreach (var c in parts.Where(c => c != transform))
			{
				var k = (Component)c.Copy();
				k.gameObject = go;
				go.parts.Add(k);
				map[c] = k;
			}
			foreach (var child in transform.children)
				child.gameObject.Copy(map, go.transform);
			return go;
		}

		internal void Remove()
		{
			if (!alive)
				return;
			Host.Say("destroyed " + name + " " + transform.position);
			transform.p?.children.Remove(transform);
			Forget();
		}

		void Forget()
		{
			alive = false;
			Host.scene.Remove(this);
			foreach (var child in transform.children)
				child.gameObject.Forget();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public bool active { get => gameObject.active; set => gameObject.active = value; }
		public Renderer renderer => gameObject.Get<Renderer>();
		public Collider collider => gameObject.Get<Collider>();
		public Animation animation => gameObject.Get<Animation>();
		public AudioSource audio => gameObject.Get<AudioSource>();
		public ParticleSystem particleSystem => gameObject.Get<ParticleSystem>();
	}

	public class Transform : Component
	{
		internal Transform p;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		public Vector3 position
		{
			get => p == null ? localPosition : p.position + p.rotation * localPosition;
			set => localPosition = p == null ? value : Quaternion.Inverse(p.rotation) * (value - p.position);
		}

		public Quaternion rotation
		{
			get => p == null ? localRotation : p.rotation * localRotation;
			set => localRotation = p == null ? value : Quaternion.Inverse(p.rotation) * value;
		}

		public Transform parent
		{
			get => p;
			set
			{
				var place = position;
				var turn = rotation;
				p?.children.Remove(this);
				p = value;
				value?.children.Add(this);
				position = place;
				rotation = turn;
			}
		}

		public void Translate(Vector3 v) => position += rotation * v;

		public void Rotate(float x, float y, float z) => localRotation = localRotation * Quaternion.Euler(x, y, z);

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			var turn = Quaternion.AngleAxis(angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}

		public void LookAt(Transform target)
		{
			var d = target.position - position;
			double degrees = 180 / Math.PI;
			rotation = Quaternion.Euler((float)(-Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * degrees), (float)(Math.Atan2(d.x, d.z) * degrees), 0);
		}

		public void DetachChildren()
		{
			foreach (var child in children.ToArray())
				child.parent = null;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		class Routine { public IEnumerator steps; public float due; public int frame; }

		internal bool awake, started;
		List<Routine> routines = new List<Routine>();
		List<(string method, float due)> invokes = new List<(string, float)>();

		internal override Object Copy()
		{
			var b = (MonoBehaviour)base.Copy();
			b.awake = b.started = false;
			b.routines = new List<Routine>();
			b.invokes = new List<(string, float)>();
			return b;
		}

		internal void Wake()
		{
			if (awake)
				return;
			awake = true;
			Call("Awake");
		}

		internal void Call(string method, params object[] args)
		{
			var m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try
			{
				if (m?.Invoke(this, args) is IEnumerator steps)
					StartCoroutine(steps);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		public void StartCoroutine(IEnumerator steps)
		{
			var r = new Routine { steps = steps };
			if (Advance(r))
				routines.Add(r);
		}

		public void StartCoroutine_Auto(IEnumerator steps) => StartCoroutine(steps);

		public void Invoke(string method, float time) => invokes.Add((method, Time.time + time));

		bool Advance(Routine r)
		{
			if (!r.steps.MoveNext())
				return false;
			r.frame = Host.frame;
			r.due = r.steps.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
			return true;
		}

		// After Update: coroutines of an inactive or destroyed object end; the others go on when due.
		internal void Resume()
		{
			if (!gameObject.live)
				routines.Clear();
			foreach (var r in routines.ToArray())
				if (Host.frame > r.frame && Time.time >= r.due && !Advance(r))
					routines.Remove(r);
			foreach (var i in invokes.ToArray())
				if (gameObject.alive && Time.time >= i.due)
				{
					invokes.Remove(i);
					Call(i.method);
				}
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
