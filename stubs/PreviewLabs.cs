// Stand-in for the PreviewLabs.PlayerPrefs save plug-in: keys and their int, float or string
// values, kept in one file so that a save outlives the program. Flush writes the file. The file
// lies in the folder that the environment variable PLAYERPREFS_DIR names, else in the user's
// local application data folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace PreviewLabs
{
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;
		static string loadedfrom;

		/// <summary>The file that holds the keys.</summary>
		static string FilePath
		{
			get
			{
				string folder = Environment.GetEnvironmentVariable("PLAYERPREFS_DIR");
				if (string.IsNullOrEmpty(folder)) folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "PlayerPrefs");
				return Path.Combine(folder, "playerprefs.txt");
			}
		}

		static Dictionary<string, object> Values
		{
			get
			{
				string file = FilePath;
				if (values != null && loadedfrom == file) return values;
				values = new Dictionary<string, object>();
				loadedfrom = file;
				if (!File.Exists(file)) return values;
				foreach (string line in File.ReadAllLines(file))
				{
					string[] part = line.Split(new char[] { '\t' }, 3);
					if (part.Length < 3) continue;
					string key = Uri.UnescapeDataString(part[1]);
					if (part[0] == "i") values[key] = int.Parse(part[2], CultureInfo.InvariantCulture);
					else if (part[0] == "f") values[key] = float.Parse(part[2], CultureInfo.InvariantCulture);
					else values[key] = Uri.UnescapeDataString(part[2]);
				}
				return values;
			}
		}

		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static int GetInt(string key) { object v; return Values.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static float GetFloat(string key) { object v; return Values.TryGetValue(key, out v) && v is float ? (float)v : 0f; }
		public static string GetString(string key) { object v; return Values.TryGetValue(key, out v) && v is string ? (string)v : string.Empty; }
		public static void SetInt(string key, int value) { Values[key] = value; }
		public static void SetFloat(string key, float value) { Values[key] = value; }
		public static void SetString(string key, string value) { Values[key] = value ?? string.Empty; }

		/// <summary>Forgets every key, in memory and in the file.</summary>
		public static void DeleteAll()
		{
			Values.Clear();
			Flush();
		}

		public static void Flush()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> pair in Values)
			{
				string type = pair.Value is int ? "i" : pair.Value is float ? "f" : "s";
				string value = pair.Value is string ? Uri.EscapeDataString((string)pair.Value) : Convert.ToString(pair.Value, CultureInfo.InvariantCulture);
				lines.Add(type + "\t" + Uri.EscapeDataString(pair.Key) + "\t" + value);
			}
			Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
			File.WriteAllLines(FilePath, lines);
		}
	}
}
