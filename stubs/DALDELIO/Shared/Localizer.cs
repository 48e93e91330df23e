// Stand-in for DALDELIO.Shared.Localizer of the DALDELIO library: only the members SameFilesW calls.
using System;
using System.Reflection;
using System.Resources;

namespace DALDELIO.Shared
{
	/// <summary>
	/// Localized strings, read from the "Strings" tables of the loaded assemblies.
	/// </summary>
	public class Localizer
	{
		/// <summary>
		/// Get the text of a key in the current UI culture, formatted with its arguments.
		/// </summary>
		/// <param name="key">Key of the text.</param>
		/// <param name="args">Arguments of the text.</param>
		/// <returns>The text, or the key when no table holds it.</returns>
		public static string GetString(string key, params object[] args)
		{
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				if (assembly.IsDynamic)
					continue;
				foreach (string name in assembly.GetManifestResourceNames())
				{
					if (!name.EndsWith(".Strings.resources"))
						continue;
					string text = new ResourceManager(name.Substring(0, name.Length - 10), assembly).GetString(key);
					if (text != null)
						return String.Format(text, args);
				}
			}
			return key;
		}
	}
}
