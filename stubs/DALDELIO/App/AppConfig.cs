// Stand-in for DALDELIO.App.AppConfig of the DALDELIO library: only the members SameFilesW calls.
using System;
using System.Collections;
using System.IO;

namespace DALDELIO.App
{
	/// <summary>
	/// Configuration of an application, kept as "key=value" lines in a file
	/// under the user's application data folder.
	/// </summary>
	public class AppConfig
	{
		/// <summary>
		/// Path of the store.
		/// </summary>
		private string m_path;

		/// <summary>
		/// Values by key.
		/// </summary>
		private Hashtable m_values = new Hashtable();

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="appName">Name of the application.</param>
		public AppConfig(string appName)
		{
			m_path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), appName + ".config");
		}

		/// <summary>
		/// Load the values from the store, when it exists.
		/// </summary>
		public void Load()
		{
			m_values.Clear();
			if (!File.Exists(m_path))
				return;
			foreach (string line in File.ReadAllLines(m_path))
			{
				int pos = line.IndexOf('=');
				if (pos > 0)
					m_values[line.Substring(0, pos)] = line.Substring(pos + 1);
			}
		}

		/// <summary>
		/// Save the values into the store.
		/// </summary>
		public void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(m_path));
			using (StreamWriter writer = new StreamWriter(m_path))
			{
				foreach (DictionaryEntry entry in m_values)
					writer.WriteLine(entry.Key + "=" + entry.Value);
			}
		}

		/// <summary>
		/// Get a boolean value.
		/// </summary>
		/// <param name="key">Key of the value.</param>
		/// <param name="defaultValue">Value when the key is not stored.</param>
		public bool Get(string key, bool defaultValue)
		{
			return m_values.ContainsKey(key) ? Boolean.Parse((string)m_values[key]) : defaultValue;
		}

		/// <summary>
		/// Get an integer value.
		/// </summary>
		/// <param name="key">Key of the value.</param>
		/// <param name="defaultValue">Value when the key is not stored.</param>
		public int Get(string key, int defaultValue)
		{
			return m_values.ContainsKey(key) ? Int32.Parse((string)m_values[key]) : defaultValue;
		}

		/// <summary>
		/// Set a boolean value.
		/// </summary>
		public void Set(string key, bool value)
		{
			m_values[key] = value.ToString();
		}

		/// <summary>
		/// Set an integer value.
		/// </summary>
		public void Set(string key, int value)
		{
			m_values[key] = value.ToString();
		}
	}
}
