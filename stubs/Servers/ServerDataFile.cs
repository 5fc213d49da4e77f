// Stand-in for the real servers' database: reads ServerData.txt, the stand-in servers' data file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace Servers
{
	// The file: "[Section]", then a line of field names, then one row per line, cells split by tabs.
	// Blank lines and lines starting with '#' are skipped. A field name may be a path ("status.damage").
	public class ServerDataFile
	{
		class Section
		{
			public string[] fields;
			public List<string[]> rows = new List<string[]>();
		}

		readonly Dictionary<string, Section> sections = new Dictionary<string, Section>();
		static readonly Lazy<ServerDataFile> instance = new Lazy<ServerDataFile>(() => Load(DefaultPath));

		// ServerData.txt beside the Servers assembly.
		public static string DefaultPath
		{
			get { return Path.Combine(Path.GetDirectoryName(typeof(ServerDataFile).Assembly.Location), "ServerData.txt"); }
		}

		public static ServerDataFile Instance
		{
			get { return instance.Value; }
		}

		public static ServerDataFile Load(string path)
		{
			ServerDataFile file = new ServerDataFile();
			Section cur = null;
			foreach (string raw in File.ReadAllLines(path)) {
				string line = raw.TrimEnd('\r');
				if (line.Trim().Length == 0 || line.StartsWith("#"))
					continue;
				if (line.StartsWith("[") && line.TrimEnd().EndsWith("]")) {
					cur = new Section();
					file.sections[line.Trim().Trim('[', ']')] = cur;
				} else if (cur == null) {
					throw new FormatException(path + ": row before any [Section]: " + line);
				} else if (cur.fields == null) {
					cur.fields = line.Split('\t');
				} else {
					cur.rows.Add(line.Split('\t'));
				}
			}
			return file;
		}

		Section Get(string section)
		{
			if (!sections.TryGetValue(section, out Section s))
				throw new KeyNotFoundException("ServerData: no section [" + section + "]");
			return s;
		}

		// The raw text of one cell; null when the field or row is missing.
		public string Value(string section, string field, int row = 0)
		{
			Section s = Get(section);
			int col = Array.IndexOf(s.fields, field);
			if (col < 0 || row >= s.rows.Count || col >= s.rows[row].Length)
				return null;
			return s.rows[row][col];
		}

		// Each row as a new T, filled field by field; an empty cell leaves a non-string field at its default.
		public List<T> Rows<T>(string section) where T : new()
		{
			Section s = Get(section);
			List<T> list = new List<T>();
			foreach (string[] row in s.rows) {
				object item = new T();
				for (int i = 0; i < s.fields.Length && i < row.Length; i++)
					Set(item, s.fields[i], row[i]);
				list.Add((T)item);
			}
			return list;
		}

		// The first row.
		public T Row<T>(string section) where T : new()
		{
			List<T> rows = Rows<T>(section);
			return rows.Count > 0 ? rows[0] : new T();
		}

		static void Set(object target, string path, string text)
		{
			string[] names = path.Split('.');
			for (int i = 0; i < names.Length; i++) {
				FieldInfo f = target.GetType().GetField(names[i], BindingFlags.Public | BindingFlags.Instance);
				if (f == null)
					throw new FormatException("ServerData: " + target.GetType().Name + " has no field " + names[i]);
				if (i == names.Length - 1) {
					if (text.Length > 0 || f.FieldType == typeof(string))
						f.SetValue(target, Parse(text, f.FieldType));
					return;
				}
				object inner = f.GetValue(target);
				if (inner == null) {
					inner = Activator.CreateInstance(f.FieldType);
					f.SetValue(target, inner);
				}
				target = inner;
			}
		}

		// Strings as they are; enums by name or number; bools as true/false or 1/0; numbers in invariant culture.
		public static object Parse(string text, Type type)
		{
			if (type == typeof(string))
				return text;
			if (type.IsEnum)
				return Enum.Parse(type, text, true);
			if (type == typeof(bool))
				return text == "1" || bool.Parse(text == "0" ? "false" : text);
			return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
		}
	}
}
