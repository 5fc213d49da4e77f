// The start's stand-in for the touch screen: typed commands (call, set, show, key, pad, wait) carried out between frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Host
{
	public class Commands
	{
		const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
		const BindingFlags Statics = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.FlattenHierarchy;
		static Dictionary<string, Type> s_types;

		// Set by `wait <seconds>`; the caller holds back the next commands that long and clears it.
		public float waitSeconds;

		// Carries out one command line and returns what to print (null for a blank line).
		public string Execute(string line)
		{
			line = (line ?? "").Trim();
			if (line.Length == 0 || line.StartsWith("#"))
				return null;
			string[] parts = line.Split((char[])null, 3, StringSplitOptions.RemoveEmptyEntries);
			string verb = parts[0].ToLowerInvariant();
			string arg = parts.Length > 1 ? parts[1] : "";
			string rest = parts.Length > 2 ? parts[2] : "";
			try {
				switch (verb) {
				case "call": return Call(arg, rest);
				case "set": return Set(arg, rest);
				case "show": return Show(arg);
				case "key": return Key(arg);
				case "pad": return Pad(arg, rest);
				case "wait": return Wait(arg);
				}
				return "error: unknown command '" + verb + "'";
			} catch (TargetInvocationException e) when (e.InnerException != null) {
				Debug.LogException(e.InnerException);
				return "error: " + line + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message;
			} catch (Exception e) {
				return "error: " + line + ": " + e.Message;
			}
		}

		string Wait(string arg)
		{
			waitSeconds = float.Parse(arg, CultureInfo.InvariantCulture);
			return "wait " + arg;
		}

		string Key(string arg)
		{
			EngineHost.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), arg, true));
			return "key " + arg;
		}

		// A finger held on the move pad at its centre plus x, y (each -1 to 1) of its half size, a pixel inside the edge at 1;
		// `pad 0 0` lets go.
		string Pad(string xs, string ys)
		{
			Vector2 d = new Vector2(float.Parse(xs, CultureInfo.InvariantCulture), float.Parse(ys, CultureInfo.InvariantCulture));
			Component pad = FindComponent(typeof(VirtualJoystick));
			if (pad == null)
				throw new ArgumentException("no VirtualJoystick in the scene");
			// The pad's rect at rest: the touched one follows the finger.
			Rect r = (Rect)Get(Member(pad.GetType(), "defaultRect"), pad);
			Vector2 at = new Vector2(r.center.x + d.x * (r.width * 0.5f - 1f), r.center.y + d.y * (r.height * 0.5f - 1f));
			EngineHost.SetTouches(d.x == 0f && d.y == 0f ? null : new[] { new Touch { fingerId = 1, phase = TouchPhase.Moved, position = at } });
			return "pad " + xs + " " + ys;
		}

		string Show(string path)
		{
			object v = Walk(path.Split('.'), 0);
			return path + " = " + Format(v);
		}

		string Set(string path, string text)
		{
			string name = Owner(path, "no member to set", out Type t, out object target);
			MemberInfo m = Member(t, name);
			if (m is FieldInfo f)
				f.SetValue(target, Convert(text, f.FieldType));
			else if (m is PropertyInfo p && p.CanWrite)
				p.SetValue(target, Convert(text, p.PropertyType));
			else
				throw new MissingMemberException("no settable member '" + name + "' on " + t.Name);
			return path + " = " + Format(Get(m, target));
		}

		string Call(string path, string rest)
		{
			string name = Owner(path, "no method named", out Type t, out object target);
			string[] args = rest.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			MethodInfo method = null;
			object[] values = null;
			for (Type bt = t; bt != null && method == null; bt = bt.BaseType)
				foreach (MethodInfo mi in bt.GetMethods(All)) {
					if (mi.Name != name || (target == null && !mi.IsStatic) || mi.ContainsGenericParameters)
						continue;
					values = Args(mi.GetParameters(), args);
					if (values != null) { method = mi; break; }
				}
			if (method == null)
				throw new MissingMemberException("no method '" + name + "' taking " + args.Length + " argument(s) on " + t.Name);

			UIButton prevButton = UIButton.current;
			UIToggle prevToggle = UIToggle.current;
			if (target is Component c) {
				UIButton b = c.GetComponent<UIButton>();
				UIToggle tg = c.GetComponent<UIToggle>();
				if (b != null) UIButton.current = b;
				if (tg != null) UIToggle.current = tg;
			}
			object r;
			try {
				r = method.Invoke(method.IsStatic ? null : target, values);
			} finally {
				UIButton.current = prevButton;
				UIToggle.current = prevToggle;
			}
			string shown = "call " + path + (rest.Length > 0 ? " " + rest : "");
			return method.ReturnType == typeof(void) ? shown + ": done" : shown + " = " + Format(r);
		}

		// The object (or, for statics, the class) that the path's last name belongs to; returns that name.
		static string Owner(string path, string missing, out Type t, out object target)
		{
			string[] segs = path.Split('.');
			if (segs.Length < 2)
				throw new ArgumentException(missing);
			object owner = Walk(segs, 1);
			t = owner as Type ?? owner.GetType();
			target = owner is Type ? null : owner;
			return segs[segs.Length - 1];
		}

		static object[] Args(ParameterInfo[] ps, string[] args)
		{
			if (args.Length > ps.Length)
				return null;
			object[] r = new object[ps.Length];
			for (int i = 0; i < ps.Length; i++) {
				if (i >= args.Length) {
					if (!ps[i].IsOptional)
						return null;
					r[i] = ps[i].DefaultValue;
					continue;
				}
				try {
					// @<path>: an object of the scene, as a tap hands a widget to its callback.
					r[i] = args[i].StartsWith("@") ? Walk(args[i].Substring(1).Split('.'), 0) : Convert(args[i], ps[i].ParameterType);
					if (r[i] != null && !ps[i].ParameterType.IsInstanceOfType(r[i]))
						return null;
				} catch (Exception) {
					return null;
				}
			}
			return r;
		}

		// Follows segs[1 .. Length-1-keep] from the object or class named by segs[0]; a Type stands for a static owner.
		static object Walk(string[] segs, int keep)
		{
			Type type = FindType(segs[0]);
			if (type == null)
				throw new ArgumentException("unknown component or class '" + segs[0] + "'");
			object cur = type;
			int end = segs.Length - keep;
			if (typeof(Component).IsAssignableFrom(type) && !(segs.Length > 1 && IsStatic(Member(type, segs[1])))) {
				cur = FindComponent(type);
				bool staticCall = segs.Length == 2 && keep == 1 && Array.Exists(type.GetMethods(Statics), m => m.Name == segs[1]);
				if (cur == null && !staticCall)
					throw new ArgumentException("no " + type.Name + " in the scene");
				cur = cur ?? type;
			}
			for (int i = 1; i < end; i++) {
				if (cur == null || (cur is Object o && o == null))
					throw new NullReferenceException(string.Join(".", segs, 0, i) + " is null");
				cur = Step(cur, segs[i]);
			}
			return cur is Object u && u == null ? null : cur;
		}

		static object Step(object cur, string name)
		{
			if (cur is IList list && int.TryParse(name, out int index))
				return list[index];
			Type t = cur as Type ?? cur.GetType();
			object target = cur is Type ? null : cur;
			MemberInfo m = Member(t, name);
			if (m != null)
				return Get(m, target);
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			Component c = go != null ? go.GetComponent(name) : null;
			if (c != null)
				return c;
			// A named child, as Transform.Find sees it.
			Transform child = go != null ? go.transform.Find(name) : null;
			if (child != null)
				return child.gameObject;
			throw new MissingMemberException("no member '" + name + "' on " + t.Name);
		}

		static MemberInfo Member(Type t, string name)
		{
			for (Type bt = t; bt != null; bt = bt.BaseType) {
				FieldInfo f = bt.GetField(name, All);
				if (f != null)
					return f;
				PropertyInfo p = bt.GetProperty(name, All);
				if (p != null && p.GetIndexParameters().Length == 0)
					return p;
			}
			return null;
		}

		static bool IsStatic(MemberInfo m)
		{
			return m is FieldInfo f ? f.IsStatic : m is PropertyInfo p && (p.GetMethod ?? p.SetMethod).IsStatic;
		}

		static object Get(MemberInfo m, object target)
		{
			return m is FieldInfo f ? f.GetValue(target) : ((PropertyInfo)m).GetValue(target);
		}

		// The first component of the type on an active object, else on an inactive one under a live root.
		internal static Component FindComponent(Type type)
		{
			Object[] live = Object.FindObjectsOfType(type);
			if (live.Length > 0)
				return (Component)live[0];
			HashSet<Transform> roots = new HashSet<Transform>();
			foreach (Transform t in Object.FindObjectsOfType<Transform>())
				if (roots.Add(t.root)) {
					Component[] found = t.root.GetComponentsInChildren(type, true);
					if (found.Length > 0)
						return found[0];
				}
			return null;
		}

		static Type FindType(string name)
		{
			if (s_types == null) {
				s_types = new Dictionary<string, Type>();
				foreach (Assembly a in new Assembly[] { typeof(TitleCommand).Assembly, typeof(UILabel).Assembly, typeof(Object).Assembly })
					foreach (Type t in a.GetTypes())
						if (!t.IsNested && !s_types.ContainsKey(t.Name))
							s_types[t.Name] = t;
			}
			s_types.TryGetValue(name, out Type r);
			return r;
		}

		internal static object Convert(string s, Type t)
		{
			Type u = Nullable.GetUnderlyingType(t);
			if (u != null)
				return s.Length == 0 || s == "null" ? null : Convert(s, u);
			if (t == typeof(string) || t == typeof(object))
				return s;
			if (t.IsEnum)
				return Enum.Parse(t, s, true);
			if (t == typeof(bool)) {
				switch (s.ToLowerInvariant()) {
				case "true": case "1": case "on": case "yes": return true;
				case "false": case "0": case "off": case "no": return false;
				}
				throw new FormatException("not a bool: " + s);
			}
			if (typeof(IConvertible).IsAssignableFrom(t))
				return System.Convert.ChangeType(s, t, CultureInfo.InvariantCulture);
			if (s == "null" && !t.IsValueType)
				return null;
			throw new FormatException("cannot make a " + t.Name + " from '" + s + "'");
		}

		internal static string Format(object v)
		{
			if (v == null || (v is Object o && o == null))
				return "null";
			if (v is string s)
				return s;
			if (v is bool b)
				return b ? "true" : "false";
			if (v is IFormattable f)
				return f.ToString(null, CultureInfo.InvariantCulture);
			if (v is IEnumerable e) {
				List<string> items = new List<string>();
				foreach (object x in e) {
					if (items.Count == 20) { items.Add("..."); break; }
					items.Add(Format(x));
				}
				return "[" + string.Join(", ", items) + "]";
			}
			return v.ToString();
		}
	}
}
