// Stand-in for UnityEngine (Unity 4.x): the engine's internal bookkeeping (lifecycle, messages, coroutines, invokes, cloning, scenes).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<GameObject> assets = new List<GameObject>();
		internal static bool assetMode;
		internal static int deferDepth;
		static List<Component> pending = new List<Component>();
		static List<Coroutine> coroutines = new List<Coroutine>();
		static List<InvokeEntry> invokes = new List<InvokeEntry>();
		static List<Object> destroyQueue = new List<Object>();
		internal static List<AsyncOperation> loads = new List<AsyncOperation>();
		internal static List<string> sceneNames = new List<string>();
		internal static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static Dictionary<string, Action<GameObject>> resources = new Dictionary<string, Action<GameObject>>();
		internal static Dictionary<string, Object> resourceCache = new Dictionary<string, Object>();

		class InvokeEntry
		{
			public MonoBehaviour mb;
			public string name;
			public float time, rate;
			public bool dead;
		}

		const BindingFlags Inst = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		internal static void Register(GameObject go) { (go.m_asset ? assets : objects).Add(go); }

		internal static List<GameObject> LiveObjects()
		{
			List<GameObject> r = new List<GameObject>();
			foreach (GameObject go in objects.ToArray()) if (!go.m_destroyed && go.activeInHierarchy) r.Add(go);
			return r;
		}

		static List<MonoBehaviour> LiveBehaviours()
		{
			List<MonoBehaviour> r = new List<MonoBehaviour>();
			foreach (GameObject go in LiveObjects()) foreach (Component c in go.m_comps) if (c is MonoBehaviour mb) r.Add(mb);
			return r;
		}

		// ---- components and lifecycle ----

		internal static Component AddComponent(GameObject go, Type t)
		{
			if (t == null || !typeof(Component).IsAssignableFrom(t) || t.IsAbstract) {
				Debug.LogError("AddComponent asking for invalid type " + t);
				return null;
			}
			foreach (RequireComponent rc in t.GetCustomAttributes(typeof(RequireComponent), true))
				if (go.GetComponent(rc.m_Type0) is null) AddComponent(go, Concrete(rc.m_Type0) ?? rc.m_Type0);
			Component c = Create(go, t);
			Created(c);
			return c;
		}

		static Component Create(GameObject go, Type t)
		{
			GameObject prev = Component.s_constructing;
			Component.s_constructing = go;
			Component c;
			try {
				c = (Component)Activator.CreateInstance(t, true);
			} catch (TargetInvocationException e) when (e.InnerException != null) {
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			} finally {
				Component.s_constructing = prev;
			}
			c.m_go = go;
			go.m_comps.Add(c);
			return c;
		}

		internal static Type Concrete(Type t)
		{
			if (t == typeof(Collider)) return typeof(BoxCollider);
			if (t == typeof(Renderer)) return typeof(MeshRenderer);
			if (t.IsAbstract || t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour)) return null;
			return t;
		}

		static void Created(Component c)
		{
			if (c.m_go.m_asset || !(c is MonoBehaviour mb)) return;
			if (deferDepth > 0) { c.m_pending = true; pending.Add(c); }
			else Wake(mb);
		}

		internal static void Flush()
		{
			while (deferDepth == 0 && pending.Count > 0) {
				List<Component> list = pending;
				pending = new List<Component>();
				foreach (Component c in list) c.m_pending = false;
				foreach (Component c in list) Wake((MonoBehaviour)c);
			}
		}

		static void Wake(MonoBehaviour mb)
		{
			GameObject go = mb.m_go;
			if (mb.m_destroyed || mb.m_pending || go.m_destroyed || go.m_asset || !go.activeInHierarchy) return;
			if (!mb.m_awoken) { mb.m_awoken = true; Call(mb, "Awake"); }
			if (!mb.m_destroyed && mb.enabled && !mb.m_onEnabled && go.activeInHierarchy) { mb.m_onEnabled = true; Call(mb, "OnEnable"); }
		}

		static void Sleep(MonoBehaviour mb)
		{
			if (!mb.m_onEnabled) return;
			mb.m_onEnabled = false;
			Call(mb, "OnDisable");
		}

		internal static void EnabledChanged(MonoBehaviour mb)
		{
			if (!mb.m_awoken || mb.m_destroyed || mb.m_go.m_asset) return;
			if (mb.enabled) Wake(mb);
			else Sleep(mb);
		}

		internal static void ActiveChanged(GameObject go, bool was)
		{
			bool now = go.activeInHierarchy;
			if (now != was && !go.m_asset && !go.m_destroyed) Walk(go, now);
		}

		static void Walk(GameObject go, bool now)
		{
			foreach (Component c in go.m_comps.ToArray()) {
				if (!(c is MonoBehaviour mb)) continue;
				if (now) Wake(mb);
				else { Sleep(mb); StopCoroutines(mb); }
			}
			foreach (Transform ch in go.m_tr.m_children.ToArray()) if (ch.m_go.m_activeSelf) Walk(ch.m_go, now);
		}

		// ---- reflection calls ----

		static Dictionary<(Type, string), MethodInfo[]> methodCache = new Dictionary<(Type, string), MethodInfo[]>();

		static MethodInfo[] Methods(Type type, string name)
		{
			(Type, string) key = (type, name);
			if (methodCache.TryGetValue(key, out MethodInfo[] r)) return r;
			List<MethodInfo> l = new List<MethodInfo>();
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(Inst))
					if (m.Name == name && m.GetParameters().Length <= 1 && !m.ContainsGenericParameters) l.Add(m);
			return methodCache[key] = l.ToArray();
		}

		static MethodInfo ParameterlessMethod(Type type, string name)
		{
			foreach (MethodInfo m in Methods(type, name)) if (m.GetParameters().Length == 0) return m;
			return null;
		}

		static object Invoke(MethodInfo m, object target, object[] args)
		{
			try {
				return m.Invoke(target, args);
			} catch (TargetInvocationException e) {
				Debug.LogException(e.InnerException ?? e);
				return null;
			}
		}

		internal static object Call(MonoBehaviour mb, string name)
		{
			MethodInfo m = ParameterlessMethod(mb.GetType(), name);
			return m == null ? null : Invoke(m, mb, null);
		}

		internal static object CallNamed(MonoBehaviour mb, string name, object arg)
		{
			foreach (MethodInfo m in Methods(mb.GetType(), name)) {
				ParameterInfo[] ps = m.GetParameters();
				if (ps.Length == 0 && arg == null) return Invoke(m, mb, null);
				if (ps.Length == 1 && Accepts(ps[0].ParameterType, arg)) return Invoke(m, mb, new object[] { arg });
			}
			return null;
		}

		static bool Accepts(Type p, object arg)
		{
			return arg == null ? !p.IsValueType || Nullable.GetUnderlyingType(p) != null : p.IsInstanceOfType(arg);
		}

		// Calls `name` on every MonoBehaviour of go; returns whether one had it.
		internal static bool SendTo(GameObject go, string name, object arg, bool hasArg)
		{
			if (go is null || go.m_destroyed || go.m_asset || !go.activeInHierarchy) return false;
			bool got = false;
			foreach (Component c in go.m_comps.ToArray()) {
				if (!(c is MonoBehaviour mb) || mb.m_destroyed) continue;
				MethodInfo pick = null;
				foreach (MethodInfo m in Methods(mb.GetType(), name)) {
					ParameterInfo[] ps = m.GetParameters();
					if (ps.Length == 1 && hasArg && Accepts(ps[0].ParameterType, arg)) { pick = m; break; }
					if (ps.Length == 0 && pick == null) pick = m;
				}
				if (pick == null) continue;
				got = true;
				Invoke(pick, mb, pick.GetParameters().Length == 1 ? new object[] { arg } : null);
			}
			return got;
		}

		// mode 0: the object, 1: it and its parents, 2: it and its children
		internal static void Message(GameObject go, string name, object arg, bool hasArg, SendMessageOptions opt, int mode)
		{
			bool got;
			if (mode == 2) got = Broadcast(go, name, arg, hasArg);
			else got = SendTo(go, name, arg, hasArg);
			if (!got && opt == SendMessageOptions.RequireReceiver)
				Debug.LogError((mode == 2 ? "BroadcastMessage " : "SendMessage ") + name + " has no receiver!");
		}

		static bool Broadcast(GameObject go, string name, object arg, bool hasArg)
		{
			if (!go.activeInHierarchy) return false;
			bool got = SendTo(go, name, arg, hasArg);
			foreach (Transform t in go.m_tr.m_children.ToArray()) got |= Broadcast(t.m_go, name, arg, hasArg);
			return got;
		}

		// ---- coroutines and invokes ----

		internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine)
		{
			if (routine == null) return null;
			if (!mb.m_go.activeInHierarchy || mb.m_destroyed) {
				Debug.LogError("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine { m_owner = mb, m_routine = routine };
			coroutines.Add(co);
			Step(co);
			return co;
		}

		static void Step(Coroutine co)
		{
			co.m_frame = Time.frameCount;
			bool more;
			try {
				more = co.m_routine.MoveNext();
			} catch (Exception e) {
				Debug.LogException(e);
				more = false;
			}
			if (co.m_done) return;
			if (!more) { Finish(co); return; }
			object y = co.m_routine.Current;
			co.m_wait = y;
			if (y is WaitForSeconds w) co.m_until = Time.time + w.m_Seconds;
			else if (y is IEnumerator ie) co.m_wait = StartCoroutine(co.m_owner, ie);
		}

		static void Finish(Coroutine co)
		{
			co.m_done = true;
			coroutines.Remove(co);
			foreach (Coroutine c in coroutines.ToArray()) if (!c.m_done && c.m_wait == co) Step(c);
		}

		static bool Ready(Coroutine co)
		{
			if (co.m_frame == Time.frameCount) return false;
			if (co.m_wait is WaitForSeconds) return Time.time >= co.m_until;
			if (co.m_wait is Coroutine c) return c.m_done;
			if (co.m_wait is AsyncOperation op) return op.isDone;
			// Unity resumes a coroutine that yields WaitForEndOfFrame or WaitForFixedUpdate at
			// those points in the frame. Here any yielded value other than WaitForSeconds, a
			// Coroutine or an AsyncOperation is treated like yield null. The coroutine resumes on
			// the next frame's RunCoroutines pass, after Update.
			return true;
		}

		internal static void StopCoroutines(MonoBehaviour mb)
		{
			foreach (Coroutine c in coroutines.ToArray())
				if (ReferenceEquals(c.m_owner, mb)) { c.m_done = true; coroutines.Remove(c); }
		}

		static void RunCoroutines()
		{
			foreach (Coroutine co in coroutines.ToArray()) {
				if (co.m_done) continue;
				GameObject go = co.m_owner.m_go;
				if (co.m_owner.m_destroyed || go.m_destroyed || !go.activeInHierarchy) { co.m_done = true; coroutines.Remove(co); }
				else if (Ready(co)) Step(co);
			}
		}

		internal static void AddInvoke(MonoBehaviour mb, string name, float time, float rate)
		{
			invokes.Add(new InvokeEntry { mb = mb, name = name, time = Time.time + time, rate = rate });
		}

		static void RunInvokes()
		{
			foreach (InvokeEntry e in invokes.ToArray()) {
				if (e.dead) continue;
				if (e.mb.m_destroyed) { e.dead = true; continue; }
				if (Time.time < e.time) continue;
				if (e.rate < 0f) e.dead = true;
				else e.time = e.rate > 0f ? e.time + e.rate : Time.time + 1e-6f;
				MethodInfo m = ParameterlessMethod(e.mb.GetType(), e.name);
				if (m == null) Debug.LogError("Trying to Invoke method: " + e.mb.GetType().Name + "." + e.name + " couldn't be called.");
				else Invoke(m, e.mb, null);
			}
			invokes.RemoveAll(e => e.dead);
		}

		// ---- destruction ----

		internal static void Destroy(Object o)
		{
			if (o is null || o.m_destroyed) return;
			if (o is Transform) { Debug.LogError("Can't destroy Transform component of '" + o.name + "'."); return; }
			GameObject go = o as GameObject ?? (o as Component)?.m_go;
			if (go != null && go.m_asset) { Debug.LogError("Destroying assets is not permitted to avoid data loss."); return; }
			destroyQueue.Add(o);
		}

		internal static void DestroyNow(Object o)
		{
			if (o.m_destroyed) return;
			if (o is GameObject go) DestroyObject(go);
			else if (o is Transform) Debug.LogError("Can't destroy Transform component of '" + o.name + "'.");
			else if (o is Component c) DestroyComponent(c);
			else o.m_destroyed = true;
		}

		static void Subtree(GameObject go, List<GameObject> into)
		{
			into.Add(go);
			foreach (Transform t in go.m_tr.m_children) Subtree(t.m_go, into);
		}

		static void DestroyObject(GameObject go)
		{
			List<GameObject> all = new List<GameObject>();
			Subtree(go, all);
			foreach (GameObject g in all) foreach (Component c in g.m_comps.ToArray()) if (c is MonoBehaviour mb) Sleep(mb);
			foreach (GameObject g in all) foreach (Component c in g.m_comps.ToArray())
				if (c is MonoBehaviour mb && mb.m_awoken && !mb.m_destroyed) Call(mb, "OnDestroy");
			Transform p = go.m_tr.m_parent;
			if (!(p is null)) p.m_children.Remove(go.m_tr);
			go.m_tr.m_parent = null;
			foreach (GameObject g in all) {
				g.m_destroyed = true;
				foreach (Component c in g.m_comps) {
					c.m_destroyed = true;
					if (c is MonoBehaviour mb) StopCoroutines(mb);
				}
			}
		}

		static void DestroyComponent(Component c)
		{
			if (c is MonoBehaviour mb) {
				Sleep(mb);
				if (mb.m_awoken) Call(mb, "OnDestroy");
				StopCoroutines(mb);
			}
			c.m_go.m_comps.Remove(c);
			c.m_destroyed = true;
		}

		static void RunDestroys()
		{
			foreach (Object o in destroyQueue.ToArray()) {
				destroyQueue.Remove(o);
				DestroyNow(o);
			}
			Compact();
		}

		static void Compact()
		{
			objects.RemoveAll(g => g.m_destroyed);
			assets.RemoveAll(g => g.m_destroyed);
		}

		// ---- cloning ----

		internal static Object Instantiate(Object original, bool place, Vector3 pos, Quaternion rot)
		{
			if (original is null || original.m_destroyed) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = original as GameObject ?? (original as Component)?.m_go;
			if (src is null) {
				Object o = original.CloneObject();
				o.m_destroyed = false;
				o.name = original.name + "(Clone)";
				return o;
			}
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject root;
			deferDepth++;
			try {
				root = CloneTree(src, null, map);
				foreach (KeyValuePair<object, object> kv in map)
					if (kv.Key is Component sc) CopyFields(sc, kv.Value, sc.GetType(), map, 0);
				root.m_Name = src.m_Name + "(Clone)";
				root.m_tr.m_lp = place ? pos : src.m_tr.position;
				root.m_tr.m_lr = place ? rot : src.m_tr.rotation;
			} finally {
				deferDepth--;
			}
			Flush();
			return original is Component ? (Object)map[original] : root;
		}

		static GameObject CloneTree(GameObject src, Transform parent, Dictionary<object, object> map)
		{
			GameObject go = new GameObject(src.m_Name);
			go.m_tag = src.m_tag;
			go.m_layer = src.m_layer;
			go.m_activeSelf = src.m_activeSelf;
			map[src] = go;
			map[src.m_tr] = go.m_tr;
			if (!(parent is null)) { go.m_tr.m_parent = parent; parent.m_children.Add(go.m_tr); }
			foreach (Component c in src.m_comps) {
				if (c is Transform) continue;
				Component n = Create(go, c.GetType());
				map[c] = n;
				Created(n);
			}
			foreach (Transform t in src.m_tr.m_children.ToArray()) CloneTree(t.m_go, go.m_tr, map);
			return go;
		}

		static bool Serializable(Type t)
		{
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
			if (t.IsArray) return t.GetArrayRank() == 1 && Serializable(t.GetElementType());
			if (t.IsGenericType) return t.GetGenericTypeDefinition() == typeof(List<>) && Serializable(t.GetGenericArguments()[0]);
			if (t.IsValueType && t.Namespace == "UnityEngine") return true;
			string ns = t.Namespace ?? "";
			return t.IsDefined(typeof(SerializableAttribute), false) && !t.IsAbstract && !typeof(Delegate).IsAssignableFrom(t)
				&& !ns.StartsWith("System") && !ns.StartsWith("Microsoft");
		}

		static bool NonSerialized(FieldInfo f) { return ((int)f.Attributes & 0x80) != 0; }

		static void CopyFields(object src, object dst, Type type, Dictionary<object, object> map, int depth)
		{
			// Unity copies only serialized fields when it instantiates: public fields, or fields
			// marked SerializeField. This loop also copies private fields that have no
			// SerializeField mark, as long as they are not NonSerialized, readonly or const and
			// their type passes Serializable. A clone made here can therefore keep private state
			// that a Unity clone would have reset to its field initialiser.
			for (Type t = type; t != null && t != typeof(Component) && t != typeof(Object) && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(Inst))
					if (!NonSerialized(f) && !f.IsInitOnly && !f.IsLiteral && Serializable(f.FieldType))
						f.SetValue(dst, CopyValue(f.GetValue(src), map, depth));
		}

		static object CopyValue(object v, Dictionary<object, object> map, int depth)
		{
			if (v == null) return null;
			if (v is Object o) return map.TryGetValue(o, out object m) ? m : o;
			Type t = v.GetType();
			if (t.IsPrimitive || t.IsEnum || v is string || (t.IsValueType && t.Namespace == "UnityEngine")) return v;
			if (depth > 8) return null;
			if (v is Array a) {
				Array n = Array.CreateInstance(t.GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) n.SetValue(CopyValue(a.GetValue(i), map, depth + 1), i);
				return n;
			}
			if (v is IList list) {
				IList n = (IList)Activator.CreateInstance(t);
				foreach (object e in list) n.Add(CopyValue(e, map, depth + 1));
				return n;
			}
			object r = New(t);
			CopyFields(v, r, t, map, depth + 1);
			return r;
		}

		static object New(Type t)
		{
			if (t.IsValueType || t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
				return Activator.CreateInstance(t, true);
			return System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
		}

		// ---- placeholders ----

		internal static void Fill(object target, GameObject owner, int depth)
		{
			// Unity leaves an unassigned serialized reference null. For each public or
			// SerializeField GameObject or Component field that is null or destroyed, this instead
			// builds a new child GameObject named after the field and assigns it, its Transform,
			// or a component added to it. It then fills nested serializable plain classes the same
			// way, down to depth 6.
			for (Type t = target.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(Inst)) {
					if (f.IsInitOnly || NonSerialized(f) || !(f.IsPublic || f.IsDefined(typeof(SerializeField), false))) continue;
					Type ft = f.FieldType;
					object v = f.GetValue(target);
					if (ft == typeof(GameObject) || typeof(Component).IsAssignableFrom(ft)) {
						if (v is Object o && !o.m_destroyed) continue;
						Type ct = ft == typeof(GameObject) ? ft : Concrete(ft);
						if (ct == null) continue;
						GameObject go = new GameObject(f.Name);
						go.m_tr.SetParent(owner.m_tr, false);
						object made = ct == typeof(GameObject) ? go : ct == typeof(Transform) ? go.m_tr : (object)go.AddComponent(ct);
						f.SetValue(target, made);
						// A placeholder screen comes wired too, as its prefab would.
						if (made is Component mc && !(made is Transform) && depth < 6)
							Fill(mc, go, depth + 1);
					} else if (!ft.IsPrimitive && !ft.IsEnum && !ft.IsArray && !ft.IsGenericType && ft != typeof(string) && ft.Namespace != "UnityEngine"
						&& !typeof(Object).IsAssignableFrom(ft) && Serializable(ft) && depth < 6) {
						if (v == null) v = New(ft);
						Fill(v, owner, depth + 1);
						f.SetValue(target, v);
					}
				}
		}

		internal static GameObject BuildAsset(string name, Action<GameObject> build)
		{
			bool prev = assetMode;
			assetMode = true;
			try {
				GameObject go = new GameObject(name);
				if (build != null) {
					try { build(go); } catch (Exception e) { Debug.LogException(e); }
				}
				return go;
			} finally {
				assetMode = prev;
			}
		}

		// ---- scenes ----

		internal static void Build(Action build)
		{
			bool prev = assetMode;
			assetMode = false;
			deferDepth++;
			try {
				build();
			} catch (Exception e) {
				Debug.LogException(e);
			} finally {
				deferDepth--;
				assetMode = prev;
			}
			Flush();
		}

		internal static int SceneIndex(string name) { return sceneNames.IndexOf(name); }

		internal static void LoadLevel(int index)
		{
			if (index < 0 || index >= sceneNames.Count) {
				Debug.LogError("Level (" + index + ") couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			foreach (GameObject go in objects.ToArray())
				if (!go.m_destroyed && go.m_tr.m_parent is null && !go.m_keep) DestroyObject(go);
			Compact();
			Application.s_levelName = sceneNames[index];
			Build(scenes[sceneNames[index]]);
		}

		static void StepLoads()
		{
			if (loads.Count == 0) return;
			AsyncOperation op = loads[0];
			// Unity reports the real loading progress of the scene. This stub adds a fixed 0.3 per
			// frame, capped at 0.9, whatever the scene is, so progress reads 0.3, 0.6 and then
			// 0.9. On a later frame, once allowSceneActivation is true, the stub loads the level
			// and isDone turns true. Only the head of the loads list advances each frame.
			if (op.m_progress < 0.9f) op.m_progress = Math.Min(0.9f, op.m_progress + 0.3f);
			else if (op.allowSceneActivation) {
				loads.RemoveAt(0);
				LoadLevel(op.m_level);
				op.m_progress = 1f;
				op.m_done = true;
			}
		}

		// ---- frame ----

		internal static void Frame(float dt)
		{
			Time.Advance(dt);
			Input.BeginFrame();
			StepLoads();
			Starts();
			foreach (MonoBehaviour mb in LiveBehaviours()) if (mb.m_started && mb.m_onEnabled && !mb.m_destroyed) Call(mb, "Update");
			RunCoroutines();
			RunInvokes();
			Animation.Step(Time.deltaTime);
			foreach (MonoBehaviour mb in LiveBehaviours()) if (mb.m_started && mb.m_onEnabled && !mb.m_destroyed) Call(mb, "LateUpdate");
			// What the frame made starts before the physics meets it.
			Starts();
			Physics.Step();
			RunDestroys();
		}

		static void Starts()
		{
			for (int pass = 0; pass < 8; pass++) {
				bool any = false;
				foreach (MonoBehaviour mb in LiveBehaviours()) {
					if (mb.m_started || !mb.m_onEnabled || mb.m_destroyed) continue;
					mb.m_started = any = true;
					if (Call(mb, "Start") is IEnumerator e) StartCoroutine(mb, e);
				}
				if (!any) break;
			}
		}

		internal static void Reset()
		{
			foreach (GameObject go in objects.ToArray()) if (!go.m_destroyed && go.m_tr.m_parent is null) DestroyObject(go);
			foreach (GameObject go in assets) {
				go.m_destroyed = true;
				foreach (Component c in go.m_comps) c.m_destroyed = true;
			}
			objects.Clear();
			assets.Clear();
			pending.Clear();
			coroutines.Clear();
			invokes.Clear();
			destroyQueue.Clear();
			loads.Clear();
			sceneNames.Clear();
			scenes.Clear();
			resources.Clear();
			resourceCache.Clear();
			assetMode = false;
			deferDepth = 0;
			Application.s_levelName = "";
			Time.Reset();
			Input.Reset();
			Physics.Reset();
		}
	}
}
