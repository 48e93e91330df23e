namespace Shell.NET.Core.Engines
{
	/// <summary>
	/// Base of the engines that scan files.
	/// </summary>
	public abstract class ScannerEngine
	{
		/// <summary>
		/// Delegate for the file being read.
		/// </summary>
		public delegate void CurrentFile(string name);

		/// <summary>
		/// Raised when a file starts being read.
		/// </summary>
		public event CurrentFile OnCurrentFile;

		/// <summary>
		/// True when the scan must stop.
		/// </summary>
		protected bool m_stop;

		/// <summary>
		/// Number of files scanned.
		/// </summary>
		protected int m_statTotalFiles;

		/// <summary>
		/// Number of files scanned.
		/// </summary>
		public int StatTotalFiles
		{
			get { return m_statTotalFiles; }
		}

		/// <summary>
		/// Stop the scan.
		/// </summary>
		public void Stop()
		{
			m_stop = true;
		}

		/// <summary>
		/// Report the file being read.
		/// </summary>
		protected void ReportCurrentFile(string name)
		{
			if (OnCurrentFile != null)
				OnCurrentFile(name);
		}
	}
}
