// Stand-in for ProudNet (Nettention.Proud): Message (little-endian binary buffer) and Marshaler.
using System;
using System.Buffers.Binary;
using System.Text;

namespace Nettention.Proud
{
	public class Message
	{
		byte[] buf;
		int length;
		int readOffset;

		public Message()
		{
			buf = new byte[64];
		}

		public Message(byte[] data)
		{
			buf = data;
			length = data.Length;
		}

		public bool SimplePacketMode { get; set; }

		// Set when a Read ran past the end; cleared when ReadOffset is set.
		public bool ReadFailed { get; private set; }

		public int ReadOffset
		{
			get { return readOffset; }
			set { readOffset = Math.Clamp(value, 0, length); ReadFailed = false; }
		}

		public int Length
		{
			get { return length; }
		}

		public byte[] ToArray()
		{
			return buf.AsSpan(0, length).ToArray();
		}

		// The unread rest as a new message.
		internal Message Rest()
		{
			return new Message(buf.AsSpan(readOffset, length - readOffset).ToArray());
		}

		internal void WriteBytes(Message m)
		{
			m.buf.AsSpan(0, m.length).CopyTo(Grow(m.length));
		}

		Span<byte> Grow(int n)
		{
			if (length + n > buf.Length)
				Array.Resize(ref buf, Math.Max(buf.Length * 2, length + n));
			Span<byte> s = buf.AsSpan(length, n);
			length += n;
			return s;
		}

		bool Take(int n, out int at)
		{
			at = readOffset;
			if (n < 0 || readOffset + n > length) {
				ReadFailed = true;
				return false;
			}
			readOffset += n;
			return true;
		}

		public void Write(bool v) { Grow(1)[0] = (byte)(v ? 1 : 0); }
		public void Write(byte v) { Grow(1)[0] = v; }
		public void Write(short v) { BinaryPrimitives.WriteInt16LittleEndian(Grow(2), v); }
		public void Write(int v) { BinaryPrimitives.WriteInt32LittleEndian(Grow(4), v); }
		public void Write(long v) { BinaryPrimitives.WriteInt64LittleEndian(Grow(8), v); }
		public void Write(float v) { BinaryPrimitives.WriteSingleLittleEndian(Grow(4), v); }
		public void Write(System.Guid v) { v.TryWriteBytes(Grow(16)); }
		public void Write(HostID v) { Write((int)v); }
		public void Write(RmiID v) { Write((int)v); }

		// Length-prefixed UTF-8; null is written as "".
		public void Write(string v)
		{
			byte[] b = Encoding.UTF8.GetBytes(v ?? "");
			Write(b.Length);
			b.CopyTo(Grow(b.Length));
		}

		public void Write(ByteArray v)
		{
			Write(v == null ? 0 : v.Count);
			if (v != null)
				v.ToArray().CopyTo(Grow(v.Count));
		}

		public bool Read(out bool v)
		{
			bool ok = Take(1, out int at);
			v = ok && buf[at] != 0;
			return ok;
		}

		public bool Read(out byte v)
		{
			bool ok = Take(1, out int at);
			v = ok ? buf[at] : (byte)0;
			return ok;
		}

		public bool Read(out short v)
		{
			bool ok = Take(2, out int at);
			v = ok ? BinaryPrimitives.ReadInt16LittleEndian(buf.AsSpan(at)) : (short)0;
			return ok;
		}

		public bool Read(out int v)
		{
			bool ok = Take(4, out int at);
			v = ok ? BinaryPrimitives.ReadInt32LittleEndian(buf.AsSpan(at)) : 0;
			return ok;
		}

		public bool Read(out long v)
		{
			bool ok = Take(8, out int at);
			v = ok ? BinaryPrimitives.ReadInt64LittleEndian(buf.AsSpan(at)) : 0;
			return ok;
		}

		public bool Read(out float v)
		{
			bool ok = Take(4, out int at);
			v = ok ? BinaryPrimitives.ReadSingleLittleEndian(buf.AsSpan(at)) : 0;
			return ok;
		}

		public bool Read(out System.Guid v)
		{
			bool ok = Take(16, out int at);
			v = ok ? new System.Guid(buf.AsSpan(at, 16)) : System.Guid.Empty;
			return ok;
		}

		public bool Read(out HostID v)
		{
			bool ok = Read(out int i);
			v = (HostID)i;
			return ok;
		}

		public bool Read(out RmiID v)
		{
			bool ok = Read(out int i);
			v = (RmiID)i;
			return ok;
		}

		// A failed read leaves "" and the offset where it was.
		public bool Read(out string v)
		{
			v = "";
			int start = readOffset;
			if (!Read(out int n))
				return false;
			if (!Take(n, out int at)) {
				readOffset = start;
				return false;
			}
			v = Encoding.UTF8.GetString(buf, at, n);
			return true;
		}

		public bool Read(out ByteArray v)
		{
			v = new ByteArray();
			int start = readOffset;
			if (!Read(out int n))
				return false;
			if (!Take(n, out int at)) {
				readOffset = start;
				return false;
			}
			v.AddRange(buf.AsSpan(at, n).ToArray());
			return true;
		}
	}

	public class Marshaler
	{
		public static bool Read(Message m, out bool v) { return m.Read(out v); }
		public static bool Read(Message m, out byte v) { return m.Read(out v); }
		public static bool Read(Message m, out short v) { return m.Read(out v); }
		public static bool Read(Message m, out int v) { return m.Read(out v); }
		public static bool Read(Message m, out long v) { return m.Read(out v); }
		public static bool Read(Message m, out float v) { return m.Read(out v); }
		public static bool Read(Message m, out string v) { return m.Read(out v); }
		public static bool Read(Message m, out System.Guid v) { return m.Read(out v); }

		public static void Write(Message m, bool v) { m.Write(v); }
		public static void Write(Message m, byte v) { m.Write(v); }
		public static void Write(Message m, int v) { m.Write(v); }
		public static void Write(Message m, float v) { m.Write(v); }
		public static void Write(Message m, string v) { m.Write(v); }
		public static void Write(Message m, System.Guid v) { m.Write(v); }
	}
}
