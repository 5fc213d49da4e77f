// The start's prefabs: what Resources.Load finds (system windows and the two data tables read from src/Resources/Tables).
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace Host
{
	public static class Prefabs
	{
		public static void Register()
		{
			Prefab<SceneLoader>("System/SceneLoader");
			Prefab<ServerAlert>("System/ServerAlert");
			Prefab<PopMessageBox>("System/PopMessageBox");
			Prefab<AlertYesNo>("System/AlertYesNo");
			Prefab<CharacterMessageBox>("System/CharacterMessageBox");
			EngineHost.RegisterResource("Tables/StringTable", go => {
				StringTable st = go.AddComponent<StringTable>();
				foreach (string[] row in Rows("StringTable.txt"))
					st.items_Eng.Add(new StringTable.Item { key = row[0], value = row.Length > 1 ? row[1] : "" });
				// The other languages show the English texts.
				st.items_Kor = st.items_Tpe = st.items_Jpn = st.items_Chn = st.items_Eng;
			});
			EngineHost.RegisterResource("Tables/NationTable", go => {
				NationTable nt = go.AddComponent<NationTable>();
				nt.items = new List<NationTable.Item>();
				foreach (string[] row in Rows("NationTable.txt"))
					nt.items.Add(new NationTable.Item {
						type = (Defined.Nation)Enum.Parse(typeof(Defined.Nation), row[0]),
						image = row[1],
						abbreviation = row[2]
					});
			});
		}

		static void Prefab<T>(string path) where T : Component
		{
			EngineHost.RegisterResource(path, go => EngineHost.FillPlaceholders(go.AddComponent<T>()));
		}

		// Tab-separated rows of Resources/Tables/<file> beside the program; # starts a comment line.
		static IEnumerable<string[]> Rows(string file)
		{
			foreach (string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", "Tables", file)))
				if (line.Trim().Length > 0 && !line.StartsWith("#"))
					yield return line.Split('\t');
		}
	}
}
