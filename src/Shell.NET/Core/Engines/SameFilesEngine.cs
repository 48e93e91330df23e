using System.IO;
using DALDELIO.Text;

namespace Shell.NET.Core.Engines
{
	/// <summary>
	/// Engine that tells whether two files are identical, as text or as binary.
	/// </summary>
	public class SameFilesEngine : ScannerEngine
	{
		/// <summary>
		/// Delegate for a file not found.
		/// </summary>
		public delegate void FileNotFound(string name);

		/// <summary>
		/// Delegate for two different files.
		/// </summary>
		public delegate void DifferentFiles(string name1, string name2);

		/// <summary>
		/// Delegate for two identical files.
		/// </summary>
		public delegate void IdenticalFiles(string name1, string name2);

		/// <summary>
		/// Raised when a file is not found.
		/// </summary>
		public event FileNotFound OnFileNotFound;

		/// <summary>
		/// Raised for different files, when OptReportDiff.
		/// </summary>
		public event DifferentFiles OnDifferentFiles;

		/// <summary>
		/// Raised for identical files, when OptReportSame.
		/// </summary>
		public event IdenticalFiles OnIdenticalFiles;

		/// <summary>
		/// Options of the engine.
		/// </summary>
		private bool m_optBinary, m_optReportDiff, m_optReportSame;

		/// <summary>
		/// Comparer of the lines of text files.
		/// </summary>
		private TextLineComparer m_textLineComparer = new TextLineComparer();

		/// <summary>
		/// Statistics of the engine.
		/// </summary>
		private int m_statTotalIdenticals, m_statTotalDifferents;

		/// <summary>
		/// Compare the files as binary, not as text.
		/// </summary>
		public bool OptBinary
		{
			get { return m_optBinary; }
			set { m_optBinary = value; }
		}

		/// <summary>
		/// Report the different files.
		/// </summary>
		public bool OptReportDiff
		{
			get { return m_optReportDiff; }
			set { m_optReportDiff = value; }
		}

		/// <summary>
		/// Report the identical files.
		/// </summary>
		public bool OptReportSame
		{
			get { return m_optReportSame; }
			set { m_optReportSame = value; }
		}

		/// <summary>
		/// Comparer of the lines of text files.
		/// </summary>
		public TextLineComparer TextLineComparer
		{
			get { return m_textLineComparer; }
		}

		/// <summary>
		/// Number of identical files found.
		/// </summary>
		public int StatTotalIdenticals
		{
			get { return m_statTotalIdenticals; }
		}

		/// <summary>
		/// Number of different files found.
		/// </summary>
		public int StatTotalDifferents
		{
			get { return m_statTotalDifferents; }
		}

		/// <summary>
		/// Tell whether two files are identical.
		/// </summary>
		/// <returns>True when both exist and are identical.</returns>
		public bool SameFiles(string file1, string file2)
		{
			m_statTotalFiles++;
			bool found = Exists(file1);
			found = Exists(file2) && found;
			if (!found)
				return false;

			bool same = m_optBinary ? SameBinaryFiles(file1, file2) : SameTextFiles(file1, file2);
			if (m_stop)
				return false;
			if (same)
			{
				m_statTotalIdenticals++;
				if (m_optReportSame && OnIdenticalFiles != null)
					OnIdenticalFiles(file1, file2);
			}
			else
			{
				m_statTotalDifferents++;
				if (m_optReportDiff && OnDifferentFiles != null)
					OnDifferentFiles(file1, file2);
			}
			return same;
		}

		/// <summary>
		/// Tell whether a file exists, reporting it when not found.
		/// </summary>
		private bool Exists(string name)
		{
			if (File.Exists(name))
				return true;
			if (OnFileNotFound != null)
				OnFileNotFound(name);
			return false;
		}

		/// <summary>
		/// Compare two text files line by line.
		/// </summary>
		private bool SameTextFiles(string file1, string file2)
		{
			ReportCurrentFile(file1);
			using (StreamReader reader1 = new StreamReader(file1))
			{
				ReportCurrentFile(file2);
				using (StreamReader reader2 = new StreamReader(file2))
				{
					string line1 = reader1.ReadLine();
					string line2 = reader2.ReadLine();
					while (!m_stop && line1 != null && line2 != null && m_textLineComparer.Compare(line1, line2) == 0)
					{
						line1 = reader1.ReadLine();
						line2 = reader2.ReadLine();
					}
					return line1 == null && line2 == null;
				}
			}
		}

		/// <summary>
		/// Compare two files byte by byte.
		/// </summary>
		private bool SameBinaryFiles(string file1, string file2)
		{
			ReportCurrentFile(file1);
			using (FileStream stream1 = File.OpenRead(file1))
			{
				ReportCurrentFile(file2);
				using (FileStream stream2 = File.OpenRead(file2))
				{
					if (stream1.Length != stream2.Length)
						return false;
					byte[] buffer1 = new byte[4096];
					byte[] buffer2 = new byte[4096];
					int count;
					while (!m_stop && (count = stream1.Read(buffer1, 0, buffer1.Length)) > 0)
					{
						stream2.Read(buffer2, 0, count);
						for (int i = 0; i < count; i++)
							if (buffer1[i] != buffer2[i])
								return false;
					}
					return true;
				}
			}
		}
	}
}
