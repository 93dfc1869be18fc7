/*
 * Holds an INI file as case-insensitive dictionaries of sections and keys: Load replaces memory
 * with the file's content, the Read methods look values up and fall back to the caller's default,
 * the Write methods change memory only, and Save rewrites the whole file. Dispose only empties
 * memory, so writes not followed by Save are lost. Numbers go through the invariant culture both
 * ways.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Calmetro.Sage {
	/// <summary>
	/// An INI file held in memory: Load reads it, Save writes it back. Numbers are written in the
	/// invariant culture.
	/// </summary>
	public class MemIniFile : IDisposable {
		private readonly string fileName;
		/// <summary>
		/// Blocks only Save; the Write methods still change memory.
		/// </summary>
		private readonly bool readOnly;
		private Dictionary<string, Dictionary<string, string>> sections =
			new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

		public MemIniFile(string fileName) : this(fileName, false) {
		}

		public MemIniFile(string fileName, bool readOnly) {
			this.fileName = fileName;
			this.readOnly = readOnly;
		}

		/// <summary>
		/// Reads the file; a missing file reads as empty.
		/// </summary>
		public void Load() {
			// Clearing first keeps keys from an earlier Load out of a reload.
			sections.Clear();
			if (!File.Exists(fileName))
				return;
			Dictionary<string, string> section = null;
			foreach (string rawLine in File.ReadAllLines(fileName)) {
				string line = rawLine.Trim();
				int pos = line.IndexOf('=');
				// The header test comes before the '=' test, so "[a=b]" is a section named "a=b".
				if (line.StartsWith("[") && line.EndsWith("]")) {
					section = GetSection(line.Substring(1, line.Length - 2).Trim());
				}
				else if (section != null && pos > 0 && !line.StartsWith(";")) {
					section[line.Substring(0, pos).Trim()] = line.Substring(pos + 1).Trim();
				}
			}
		}

		/// <summary>
		/// Writes every section back to the file, unless it was opened read-only.
		/// </summary>
		public void Save() {
			if (readOnly)
				return;
			// The StreamWriter overwrites the file, and a blank line follows each section.
			using (StreamWriter writer = new StreamWriter(fileName)) {
				foreach (KeyValuePair<string, Dictionary<string, string>> section in sections) {
					writer.WriteLine("[" + section.Key + "]");
					foreach (KeyValuePair<string, string> pair in section.Value)
						writer.WriteLine(pair.Key + "=" + pair.Value);
					writer.WriteLine();
				}
			}
		}

		public string ReadString(string section, string key, string defaultValue) {
			Dictionary<string, string> values;
			string value;
			if (sections.TryGetValue(section, out values) && values.TryGetValue(key, out value))
				return value;
			return defaultValue;
		}

		public int ReadInteger(string section, string key, int defaultValue) {
			int value;
			// A missing key passes null, which TryParse rejects, so the default comes back;
			// "-1500" parses, "1,500" does not.
			if (int.TryParse(ReadString(section, key, null), NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
				return value;
			return defaultValue;
		}

		public float ReadFloat(string section, string key, float defaultValue) {
			float value;
			if (float.TryParse(ReadString(section, key, null), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
				return value;
			return defaultValue;
		}

		public void WriteString(string section, string key, string value) {
			GetSection(section)[key] = value;
		}

		public void WriteInteger(string section, string key, int value) {
			WriteString(section, key, value.ToString(CultureInfo.InvariantCulture));
		}

		public void WriteFloat(string section, string key, float value) {
			// "R" writes a float that parses back to the same value, e.g. 0.75f as "0.75".
			WriteString(section, key, value.ToString("R", CultureInfo.InvariantCulture));
		}

		public void Dispose() {
			sections.Clear();
		}

		private Dictionary<string, string> GetSection(string name) {
			Dictionary<string, string> section;
			if (!sections.TryGetValue(name, out section)) {
				// Each new section gets a case-insensitive key comparer, matching the outer
				// dictionary.
				section = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
				sections[name] = section;
			}
			return section;
		}
	}
}
