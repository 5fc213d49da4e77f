// Stand-in for UnityEngine (Unity 4.x): Object, GameObject, Component, Behaviour, MonoBehaviour, Transform, attributes.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		static int s_nextId;
		[NonSerialized] internal bool m_destroyed;
		[NonSerialized] internal int m_id = ++s_nextId;
		[NonSerialized] internal string m_Name = "";

		public virtual string name { get { return m_Name; } set { m_Name = value; } }
		internal virtual Object CloneObject() { Object o = (Object)MemberwiseClone(); o.m_id = ++s_nextId; return o; }

		static bool Dead(Object o) { return o is null || o.m_destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			bool an = Dead(a), bn = Dead(b);
			return an || bn ? an && bn : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !Dead(o); }
		public override bool Equals(object o) { return o is Object x ? this == x : o == null && m_destroyed; }
		public override int GetHashCode() { return m_id; }
		public override string ToString() { return m_destroyed ? "null" : name + " (" + GetType().FullName + ")"; }

		public static Object Instantiate(Object original) { return Engine.Instantiate(original, false, Vector3.zero, Quaternion.identity); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Engine.Instantiate(original, true, position, rotation); }
		public static void Destroy(Object obj) { Engine.Destroy(obj); }
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.m_go;
			if (!(go is null)) go.m_tr.root.m_go.m_keep = true;
		}
		public static Object FindObjectOfType(Type type) { Object[] a = FindObjectsOfType(type); return a.Length > 0 ? a[0] : null; }
		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> r = new List<Object>();
			foreach (GameObject go in Engine.LiveObjects()) {
				if (type.IsInstanceOfType(go)) r.Add(go);
				foreach (Component c in go.m_comps) if (type.IsInstanceOfType(c)) r.Add(c);
			}
			return r.ToArray();
		}
		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
		public static T[] FindObjectsOfType<T>() where T : Object { return Array.ConvertAll(FindObjectsOfType(typeof(T)), o => (T)o); }
	}

	public class Component : Object
	{
		[ThreadStatic] internal static GameObject s_constructing;
		[NonSerialized] internal GameObject m_go;
		[NonSerialized] internal bool m_pending;

		public Component() { m_go = s_constructing; }
		public GameObject gameObject { get { return m_go; } }
		public Transform transform { get { return m_go.m_tr; } }
		public override string name { get { return m_go.name; } set { m_go.name = value; } }
		public string tag { get { return m_go.tag; } set { m_go.tag = value; } }

		public T GetComponent<T>() { return m_go.GetComponent<T>(); }
		public Component[] GetComponentsInChildren(Type type, bool includeInactive = false) { return m_go.GetComponentsInChildren(type, includeInactive); }
		public T[] GetComponentsInChildren<T>() { return m_go.GetComponentsInChildren<T>(false); }
		public T GetComponentInParent<T>() { return m_go.GetComponentInParent<T>(); }

		public void SendMessage(string methodName) { m_go.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { m_go.SendMessage(methodName, value); }
		public void SendMessage(string methodName, SendMessageOptions options) { m_go.SendMessage(methodName, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) { m_go.SendMessage(methodName, value, options); }
		public void BroadcastMessage(string methodName) { m_go.BroadcastMessage(methodName); }
		public void BroadcastMessage(string methodName, object value) { m_go.BroadcastMessage(methodName, value); }

		public Rigidbody rigidbody { get { return m_go.rigidbody; } }
		public Collider collider { get { return m_go.collider; } }
		public AudioSource audio { get { return m_go.audio; } }
		public Renderer renderer { get { return m_go.renderer; } }
	}

	public class Behaviour : Component
	{
		bool m_Enabled = true;
		public bool enabled {
			get { return m_Enabled; }
			set {
				if (m_Enabled == value) return;
				m_Enabled = value;
				if (this is MonoBehaviour mb) Engine.EnabledChanged(mb);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool m_awoken, m_started, m_onEnabled;

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
		public Coroutine StartCoroutine(string methodName, object value)
		{
			IEnumerator r = Engine.CallNamed(this, methodName, value) as IEnumerator;
			if (r == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
			return Engine.StartCoroutine(this, r);
		}

		public void Invoke(string methodName, float time) { Engine.AddInvoke(this, methodName, time, -1f); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.AddInvoke(this, methodName, time, repeatRate); }
	}

	public sealed class GameObject : Object
	{
		[NonSerialized] internal List<Component> m_comps = new List<Component>();
		[NonSerialized] internal Transform m_tr;
		[NonSerialized] internal bool m_activeSelf = true, m_asset, m_keep;
		[NonSerialized] internal string m_tag = "Untagged";
		[NonSerialized] internal int m_layer;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			m_Name = name;
			m_asset = Engine.assetMode;
			Engine.Register(this);
			m_tr = (Transform)Engine.AddComponent(this, typeof(Transform));
		}

		public Transform transform { get { return m_tr; } }
		/// <summary>
		/// Any string is accepted as a tag here, and null becomes "Untagged"; Unity throws when the
		/// tag is not defined in its tag manager.
		/// </summary>
		public string tag { get { return m_tag; } set { m_tag = value ?? "Untagged"; } }
		public int layer { get { return m_layer; } set { m_layer = value; } }
		public bool activeSelf { get { return m_activeSelf; } }
		public bool activeInHierarchy { get { return m_activeSelf && (m_tr.m_parent is null || m_tr.m_parent.m_go.activeInHierarchy); } }
		public void SetActive(bool value)
		{
			if (m_activeSelf == value) return;
			bool was = activeInHierarchy;
			m_activeSelf = value;
			Engine.ActiveChanged(this, was);
		}

		public Component AddComponent(Type componentType) { return Engine.AddComponent(this, componentType); }
		public T AddComponent<T>() where T : Component { return (T)Engine.AddComponent(this, typeof(T)); }

		public Component GetComponent(Type type)
		{
			foreach (Component c in m_comps) if (type.IsInstanceOfType(c)) return c;
			return null;
		}
		public Component GetComponent(string type)
		{
			foreach (Component c in m_comps) if (c.GetType().Name == type || c.GetType().FullName == type) return c;
			return null;
		}
		public T GetComponent<T>()
		{
			foreach (Component c in m_comps) if (c is T t) return t;
			return default(T);
		}
		void Collect<T>(List<T> into, bool includeInactive)
		{
			if (!includeInactive && !activeInHierarchy) return;
			foreach (Component c in m_comps) if (c is T t) into.Add(t);
			foreach (Transform ch in m_tr.m_children) ch.m_go.Collect(into, includeInactive);
		}
		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<T> r = new List<T>();
			Collect(r, includeInactive);
			return r.ToArray();
		}
		public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
		{
			return Array.FindAll(GetComponentsInChildren<Component>(includeInactive), c => type.IsInstanceOfType(c));
		}
		public T[] GetComponentsInParent<T>(bool includeInactive = false)
		{
			List<T> r = new List<T>();
			for (Transform t = m_tr; !(t is null); t = t.m_parent)
				if (includeInactive || t.m_go.activeInHierarchy)
					foreach (Component c in t.m_go.m_comps) if (c is T x) r.Add(x);
			return r.ToArray();
		}
		public T GetComponentInParent<T>()
		{
			T[] a = GetComponentsInParent<T>(false);
			return a.Length > 0 ? a[0] : default(T);
		}

		public void SendMessage(string methodName) { Engine.Message(this, methodName, null, false, SendMessageOptions.RequireReceiver, 0); }
		public void SendMessage(string methodName, object value) { Engine.Message(this, methodName, value, true, SendMessageOptions.RequireReceiver, 0); }
		public void SendMessage(string methodName, SendMessageOptions options) { Engine.Message(this, methodName, null, false, options, 0); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) { Engine.Message(this, methodName, value, true, options, 0); }
		public void BroadcastMessage(string methodName) { Engine.Message(this, methodName, null, false, SendMessageOptions.RequireReceiver, 2); }
		public void BroadcastMessage(string methodName, object value) { Engine.Message(this, methodName, value, true, SendMessageOptions.RequireReceiver, 2); }

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }

		public static GameObject Find(string name)
		{
			string[] parts = name.Split('/');
			bool rooted = name.StartsWith("/");
			string first = rooted ? parts[1] : parts[0];
			string rest = string.Join("/", parts, rooted ? 2 : 1, parts.Length - (rooted ? 2 : 1));
			foreach (GameObject go in Engine.LiveObjects()) {
				if (go.m_Name != first || (rooted && !(go.m_tr.m_parent is null))) continue;
				if (rest.Length == 0) return go;
				Transform t = go.m_tr.Find(rest);
				if (!(t is null) && t.m_go.activeInHierarchy) return t.m_go;
			}
			return null;
		}
		public static GameObject FindGameObjectWithTag(string tag)
		{
			// An unknown tag just gives null here; Unity throws for a tag that is not defined in
			// its tag manager.
			foreach (GameObject go in Engine.LiveObjects()) if (go.m_tag == tag) return go;
			return null;
		}
	}

	public class Transform : Component, IEnumerable
	{
		internal Vector3 m_lp;
		internal Quaternion m_lr = Quaternion.identity;
		internal Vector3 m_ls = Vector3.one;
		[NonSerialized] internal Transform m_parent;
		[NonSerialized] internal List<Transform> m_children = new List<Transform>();

		public Vector3 localPosition { get { return m_lp; } set { m_lp = value; } }
		public Quaternion localRotation { get { return m_lr; } set { m_lr = Quaternion.Normalize(value); } }
		public Vector3 localScale { get { return m_ls; } set { m_ls = value; } }
		public Vector3 localEulerAngles { get { return m_lr.eulerAngles; } set { m_lr = Quaternion.Euler(value); } }
		public Vector3 position {
			get { return m_parent is null ? m_lp : m_parent.TransformPoint(m_lp); }
			set { m_lp = m_parent is null ? value : m_parent.InverseTransformPoint(value); }
		}
		public Quaternion rotation {
			get { return m_parent is null ? m_lr : m_parent.rotation * m_lr; }
			set { m_lr = Quaternion.Normalize(m_parent is null ? value : Quaternion.Inverse(m_parent.rotation) * value); }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 lossyScale { get { return m_parent is null ? m_ls : Vector3.Scale(m_parent.lossyScale, m_ls); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }
		public Vector3 right { get { return rotation * Vector3.right; } set { rotation = Quaternion.FromToRotation(Vector3.right, value); } }
		public Vector3 up { get { return rotation * Vector3.up; } set { rotation = Quaternion.FromToRotation(Vector3.up, value); } }

		public Transform parent { get { return m_parent; } set { SetParent(value, true); } }
		public Transform root { get { Transform t = this; while (!(t.m_parent is null)) t = t.m_parent; return t; } }
		public int childCount { get { return m_children.Count; } }
		public Transform GetChild(int index) { return m_children[index]; }
		public IEnumerator GetEnumerator() { return m_children.ToArray().GetEnumerator(); }
		public bool IsChildOf(Transform p) { for (Transform t = this; !(t is null); t = t.m_parent) if (ReferenceEquals(t, p)) return true; return false; }
		public void SetParent(Transform p, bool worldPositionStays)
		{
			if (ReferenceEquals(p, m_parent)) return;
			if (!(p is null) && p.IsChildOf(this)) { Debug.LogError("Cannot make '" + name + "' a child of itself"); return; }
			bool was = m_go.activeInHierarchy;
			Vector3 wp = position, ws = lossyScale;
			Quaternion wr = rotation;
			if (!(m_parent is null)) m_parent.m_children.Remove(this);
			m_parent = p;
			if (!(p is null)) p.m_children.Add(this);
			if (worldPositionStays) {
				position = wp;
				rotation = wr;
				if (!(p is null)) { Vector3 s = p.lossyScale; ws = new Vector3(Div(ws.x, s.x), Div(ws.y, s.y), Div(ws.z, s.z)); }
				m_ls = ws;
			}
			Engine.ActiveChanged(m_go, was);
		}
		public Transform Find(string name)
		{
			Transform t = this;
			foreach (string part in name.Split('/')) {
				if (part.Length == 0) continue;
				Transform next = null;
				foreach (Transform c in t.m_children) if (c.m_go.m_Name == part) { next = c; break; }
				if (next is null) return null;
				t = next;
			}
			return t;
		}

		static float Div(float a, float b) { return b == 0f ? 0f : a / b; }
		public Vector3 TransformPoint(Vector3 p)
		{
			Vector3 l = m_lp + m_lr * Vector3.Scale(m_ls, p);
			return m_parent is null ? l : m_parent.TransformPoint(l);
		}
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 l = m_parent is null ? p : m_parent.InverseTransformPoint(p);
			Vector3 v = Quaternion.Inverse(m_lr) * (l - m_lp);
			return new Vector3(Div(v.x, m_ls.x), Div(v.y, m_ls.y), Div(v.z, m_ls.z));
		}
		public Vector3 TransformDirection(Vector3 d) { return rotation * d; }

		public void Translate(Vector3 t, Space relativeTo) { position += relativeTo == Space.World ? t : TransformDirection(t); }
		public void Rotate(Vector3 eulerAngles, Space relativeTo)
		{
			Quaternion q = Quaternion.Euler(eulerAngles);
			if (relativeTo == Space.Self) localRotation = m_lr * q;
			else rotation = q * rotation;
		}
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z), Space.Self); }
		public void Rotate(float x, float y, float z, Space relativeTo) { Rotate(new Vector3(x, y, z), relativeTo); }
		public void LookAt(Transform target) { LookAt(target.position, Vector3.up); }
		public void LookAt(Vector3 worldPosition) { LookAt(worldPosition, Vector3.up); }
		public void LookAt(Vector3 worldPosition, Vector3 worldUp)
		{
			Vector3 d = worldPosition - position;
			if (d.sqrMagnitude > 1e-10f) rotation = Quaternion.LookRotation(d, worldUp);
		}
	}

	/// <summary>
	/// The class is empty here; Unity's ScriptableObject also offers the static CreateInstance
	/// methods.
	/// </summary>
	public class ScriptableObject : Object
	{
	}

	public class YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float m_Seconds;
		public WaitForSeconds(float seconds) { m_Seconds = seconds; }
	}
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour m_owner;
		internal IEnumerator m_routine;
		internal object m_wait;
		internal float m_until;
		internal int m_frame;
		internal bool m_done;
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		/// <summary>
		/// The menu name is dropped here; Unity keeps it as the entry's path in the editor's
		/// Component menu.
		/// </summary>
		public AddComponentMenu(string menuName) { }
	}
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }
	public enum Space { World = 0, Self = 1 }
}
