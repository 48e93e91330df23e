// Stand-in for DALDELIO.Text.TextLineComparer of the DALDELIO library: only the members SameFilesW calls.
using System;
using System.Text.RegularExpressions;

namespace DALDELIO.Text
{
	/// <summary>
	/// Compares two lines of text under its options.
	/// </summary>
	public class TextLineComparer
	{
		/// <summary>
		/// Options of the comparison.
		/// </summary>
		private bool m_ignoreCase, m_ignoreSpaces, m_trim;

		/// <summary>
		/// Fields and characters to skip at the start of the lines.
		/// </summary>
		private int m_skipFields, m_skipChars;

		/// <summary>
		/// Compare without the case of letters.
		/// </summary>
		public bool IgnoreCase
		{
			get { return m_ignoreCase; }
			set { m_ignoreCase = value; }
		}

		/// <summary>
		/// Compare without any white space.
		/// </summary>
		public bool IgnoreSpaces
		{
			get { return m_ignoreSpaces; }
			set { m_ignoreSpaces = value; }
		}

		/// <summary>
		/// Compare without leading and trailing white space.
		/// </summary>
		public bool Trim
		{
			get { return m_trim; }
			set { m_trim = value; }
		}

		/// <summary>
		/// Number of fields (blanks then non-blanks) to skip.
		/// </summary>
		public int SkipFields
		{
			get { return m_skipFields; }
			set { m_skipFields = value; }
		}

		/// <summary>
		/// Number of characters to skip, after the fields.
		/// </summary>
		public int SkipChars
		{
			get { return m_skipChars; }
			set { m_skipChars = value; }
		}

		/// <summary>
		/// Compare two lines.
		/// </summary>
		/// <returns>Zero when the lines are equal under the options.</returns>
		public int Compare(string line1, string line2)
		{
			return String.Compare(Prepare(line1), Prepare(line2), m_ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
		}

		/// <summary>
		/// The part of a line that is compared.
		/// </summary>
		private string Prepare(string line)
		{
			int pos = 0;
			for (int field = 0; field < m_skipFields; field++)
			{
				while (pos < line.Length && Char.IsWhiteSpace(line[pos]))
					pos++;
				while (pos < line.Length && !Char.IsWhiteSpace(line[pos]))
					pos++;
			}
			line = line.Substring(Math.Min(line.Length, pos + m_skipChars));
			if (m_trim)
				line = line.Trim();
			if (m_ignoreSpaces)
				line = Regex.Replace(line, @"\s", "");
			return line;
		}
	}
}
