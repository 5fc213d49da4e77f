// Protocol round trips: every proxy call, and every message the stand-in servers write, is read back by its stub with the same values.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Nettention.Proud;
using Servers;
using Xunit;
using Xunit.Abstractions;

namespace Tests
{
	public class ProtocolTests
	{
		readonly ITestOutputHelper output;
		int n;

		public ProtocolTests(ITestOutputHelper output)
		{
			this.output = output;
		}

		[Fact]
		public void C2SProxyToGameServerStub()
		{
			using Loopback net = new Loopback(1);
			C2S.Stub stub = new C2S.Stub();
			C2S.Proxy proxy = new C2S.Proxy();
			net.server.AttachStub(stub);
			net.clients[0].AttachProxy(proxy);
			var got = Record(stub);
			Check(net, SendAll(proxy, HostID.HostID_Server), got);
		}

		[Fact]
		public void EntryBothWays()
		{
			using Loopback net = new Loopback(1);
			C2E.Stub c2eStub = new C2E.Stub();
			C2E.Proxy c2eProxy = new C2E.Proxy();
			E2C.Stub e2cStub = new E2C.Stub();
			E2C.Proxy e2cProxy = new E2C.Proxy();
			net.server.AttachStub(c2eStub);
			net.server.AttachProxy(e2cProxy);
			net.clients[0].AttachProxy(c2eProxy);
			net.clients[0].AttachStub(e2cStub);
			var c2e = Record(c2eStub);
			var e2c = Record(e2cStub);
			Check(net, SendAll(c2eProxy, HostID.HostID_Server), c2e);
			Check(net, SendAll(e2cProxy, net.ID(0)), e2c);
		}

		// The contact server's replies carry server structures, whose CustomMarshaler.Write is empty on
		// purpose, so S2C_PreContact has no call a proxy can send; they are written as ContactServer does.
		[Fact]
		public void PreContactBothWays()
		{
			using Loopback net = new Loopback(1);
			C2S_PreContact.Stub c2sStub = new C2S_PreContact.Stub();
			C2S_PreContact.Proxy c2sProxy = new C2S_PreContact.Proxy();
			S2C_PreContact.Stub s2cStub = new S2C_PreContact.Stub();
			net.server.AttachStub(c2sStub);
			net.clients[0].AttachProxy(c2sProxy);
			net.clients[0].AttachStub(s2cStub);
			var c2s = Record(c2sStub);
			var s2c = Record(s2cStub);
			Check(net, SendAll(c2sProxy, HostID.HostID_Server), c2s);
			List<string> unwritable = new List<string>();
			Check(net, WriteAll(net, typeof(S2C_PreContact.Stub), typeof(S2C_PreContact.Common), unwritable), s2c);
			Assert.Empty(unwritable);
		}

		// Client A's calls reach client B sent to B itself and sent to a P2P group of both (relayed by the server).
		[Fact]
		public void C2CPeerToPeerAndGroup()
		{
			using Loopback net = new Loopback(2);
			C2C.Proxy proxy = new C2C.Proxy();
			C2C.Stub stub = new C2C.Stub();
			net.clients[0].AttachProxy(proxy);
			net.clients[1].AttachStub(stub);
			var got = Record(stub);
			Check(net, SendAll(proxy, net.ID(1)), got);
			HostID group = net.server.CreateP2PGroup(new HostID[] { net.ID(0), net.ID(1) });
			got.Clear();
			Check(net, SendAll(proxy, group), got);
		}

		// Every S2C message whose arguments the stand-in can write: plain values with Message.Write,
		// structures with StructWriter (as GameServer does).
		[Fact]
		public void S2CWrittenByStandInReadByStub()
		{
			using Loopback net = new Loopback(1);
			S2C.Stub stub = new S2C.Stub();
			net.clients[0].AttachStub(stub);
			var got = Record(stub);
			List<string> unwritable = new List<string>();
			var sent = WriteAll(net, typeof(S2C.Stub), typeof(S2C.Common), unwritable);
			output.WriteLine("no StructWriter for: " + string.Join(", ", unwritable));
			Assert.Contains("UserInfo", sent.Keys);
			Check(net, sent, got);
		}

		static IEnumerable<FieldInfo> Handlers(Type stub)
		{
			return stub.GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => {
				ParameterInfo[] ps = f.FieldType.GetMethod("Invoke")?.GetParameters();
				return ps != null && ps.Length >= 2 && ps[0].ParameterType == typeof(HostID) && ps[1].ParameterType == typeof(RmiContext);
			});
		}

		static Type[] ArgTypes(FieldInfo handler)
		{
			return handler.FieldType.GetMethod("Invoke").GetParameters().Skip(2).Select(p => p.ParameterType).ToArray();
		}

		// Replaces each handler of stub with one that records its arguments (after remote and rmiContext) and returns true.
		static ConcurrentDictionary<string, object[]> Record(RmiStub stub)
		{
			var got = new ConcurrentDictionary<string, object[]>();
			foreach (FieldInfo f in Handlers(stub.GetType())) {
				ParameterExpression[] ps = f.FieldType.GetMethod("Invoke").GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
				string name = f.Name;
				Action<object[]> put = a => got[name] = a;
				Expression args = Expression.NewArrayInit(typeof(object), ps.Skip(2).Select(p => Expression.Convert(p, typeof(object))));
				Expression body = Expression.Block(Expression.Invoke(Expression.Constant(put), args), Expression.Constant(true));
				f.SetValue(stub, Expression.Lambda(f.FieldType, body, ps).Compile());
			}
			return got;
		}

		// Calls each single-host send method of proxy with fresh values; what was sent, by call name.
		Dictionary<string, object[]> SendAll(RmiProxy proxy, HostID to)
		{
			var sent = new Dictionary<string, object[]>();
			foreach (MethodInfo m in proxy.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
				ParameterInfo[] ps = m.GetParameters();
				if (ps.Length < 2 || ps[0].ParameterType != typeof(HostID) || ps[1].ParameterType != typeof(RmiContext))
					continue;
				object[] args = ps.Skip(2).Select(p => Make(p.ParameterType)).ToArray();
				Assert.True((bool)m.Invoke(proxy, new object[] { to, RmiContext.ReliableSend }.Concat(args).ToArray()), m.Name + " not sent");
				sent[m.Name] = args;
			}
			Assert.NotEmpty(sent);
			return sent;
		}

		static MethodInfo Writer(Type t)
		{
			return typeof(Message).GetMethod("Write", new Type[] { t }) ??
				typeof(StructWriter).GetMethod("Write", BindingFlags.Public | BindingFlags.Static, new Type[] { typeof(Message), t });
		}

		// Writes from the server to client 0 every message of stub whose arguments have a writer: its RmiID
		// from common, then the arguments in the order the stub reads them. Those without go to unwritable.
		Dictionary<string, object[]> WriteAll(Loopback net, Type stub, Type common, List<string> unwritable)
		{
			var sent = new Dictionary<string, object[]>();
			foreach (FieldInfo f in Handlers(stub)) {
				MethodInfo[] writers = ArgTypes(f).Select(Writer).ToArray();
				if (writers.Contains(null)) {
					unwritable.Add(f.Name);
					continue;
				}
				object[] args = ArgTypes(f).Select(Make).ToArray();
				Message m = StructWriter.Begin((RmiID)common.GetField(f.Name).GetValue(null));
				for (int i = 0; i < args.Length; i++) {
					Unwired(args[i]);
					writers[i].Invoke(writers[i].IsStatic ? null : m, writers[i].IsStatic ? new object[] { m, args[i] } : new object[] { args[i] });
				}
				Assert.True(net.server.Send(net.ID(0), RmiContext.ReliableSend, m), f.Name + " not sent");
				sent[f.Name] = args;
			}
			return sent;
		}

		// Clears what the data set's wire form does not carry: durabilityHP, in the APC status rows the last three values,
		// and the achievements' rewardDesc (the client reads that string into desc, which the next one overwrites).
		static void Unwired(object v)
		{
			if (!(v is Defined.XMLDataSet set))
				return;
			var all = set.tankStatus.Select(i => i.status).Concat(set.rStatus.SelectMany(i => i.items).Select(p => p.status));
			foreach (Defined.Status s in all)
				s.durabilityHP = 0;
			foreach (AchieveTable.Item i in set.achieves)
				i.rewardDesc = null;
			foreach (Defined.Status s in set.apcStatus.SelectMany(i => i.status.Values))
				s.durabilityHP = s.radarDistance = s.radioDistance = s.weight = 0;
		}

		// Waits until every sent call has arrived, then lists every value that differs and every read warning.
		static void Check(Loopback net, Dictionary<string, object[]> sent, ConcurrentDictionary<string, object[]> got)
		{
			net.Pump(() => sent.Keys.All(got.ContainsKey));
			net.Pump(() => false, 100);
			List<string> faults = new List<string>();
			while (net.warnings.TryDequeue(out string w))
				faults.Add(w);
			foreach (KeyValuePair<string, object[]> s in sent) {
				if (!got.TryGetValue(s.Key, out object[] g))
					faults.Add(s.Key + ": not received");
				else
					for (int i = 0; i < s.Value.Length; i++)
						Diff(s.Key + "#" + i, s.Value[i], g[i], faults);
			}
			Assert.True(faults.Count == 0, string.Join("\n", faults));
		}

		static void Diff(string path, object a, object b, List<string> faults)
		{
			Type t = a?.GetType();
			if (a == null || b == null || a is string || t.IsPrimitive || t.IsEnum || a is System.Guid) {
				if (!Equals(a, b))
					faults.Add(path + ": sent " + (a ?? "null") + ", got " + (b ?? "null"));
			} else if (a is IDictionary da) {
				IDictionary db = (IDictionary)b;
				if (da.Count != db.Count)
					faults.Add(path + ": sent " + da.Count + " entries, got " + db.Count);
				foreach (object k in da.Keys)
					Diff(path + "[" + k + "]", da[k], db.Contains(k) ? db[k] : null, faults);
			} else if (a is IList la) {
				IList lb = (IList)b;
				if (la.Count != lb.Count)
					faults.Add(path + ": sent " + la.Count + " items, got " + lb.Count);
				for (int i = 0; i < Math.Min(la.Count, lb.Count); i++)
					Diff(path + "[" + i + "]", la[i], lb[i], faults);
			} else {
				foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Instance))
					Diff(path + "." + f.Name, f.GetValue(a), f.GetValue(b), faults);
			}
		}

		// A non-default value of type t; objects are filled field by field, collections get two items.
		// Numbers run 1..99 (integral even as floats) so they fit the byte and short widths on the wire.
		object Make(Type t)
		{
			n = n % 99 + 1;
			if (t == typeof(string))
				return "s" + n;
			if (t == typeof(bool))
				return true;
			if (t == typeof(System.Guid))
				return new System.Guid(n, 2, 3, 4, 5, 6, 7, 8, 9, 10, (byte)n);
			if (t == typeof(long))
				return (1L << 40) + n;
			if (t.IsEnum) {
				object[] members = Enum.GetValues(t).Cast<object>().Where(v => Convert.ToInt64(v) != 0).ToArray();
				return members.Length == 0 ? Activator.CreateInstance(t) : members[n % members.Length];
			}
			if (t.IsPrimitive)
				return Convert.ChangeType(n, t);
			if (t.IsArray) {
				Array a = Array.CreateInstance(t.GetElementType(), 2);
				FillArray(a);
				return a;
			}
			object o = Activator.CreateInstance(t);
			if (o is IDictionary d) {
				Type[] kv = t.GetGenericArguments();
				for (int i = 0; i < 6 && d.Count < 2; i++) {
					object k = Make(kv[0]);
					if (!d.Contains(k))
						d.Add(k, Make(kv[1]));
				}
			} else if (o is IList l) {
				for (int i = 0; i < 2; i++)
					l.Add(Make(t.GetGenericArguments()[0]));
			} else {
				foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Instance)) {
					if (f.GetValue(o) is Array fixedSize)
						FillArray(fixedSize);
					else
						f.SetValue(o, Make(f.FieldType));
				}
			}
			return o;
		}

		void FillArray(Array a)
		{
			for (int i = 0; i < a.Length; i++)
				a.SetValue(Make(a.GetType().GetElementType()), i);
		}
	}
}
