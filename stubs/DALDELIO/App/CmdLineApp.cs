// Stand-in for DALDELIO.App.CmdLineApp of the DALDELIO library: only the members SameFilesW calls.
using System;
using DALDELIO.Windows.Forms;

namespace DALDELIO.App
{
	/// <summary>
	/// Base of the applications: creates the configuration and runs the application.
	/// </summary>
	public abstract class CmdLineApp
	{
		/// <summary>
		/// Name of the application (its assembly name).
		/// </summary>
		public readonly string APP_NAME;

		/// <summary>
		/// Configuration of the application, created in Enter.
		/// </summary>
		protected AppConfig m_config;

		/// <summary>
		/// True for a console application, false for a windows one.
		/// </summary>
		private bool m_console;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="console">True for a console application.</param>
		protected CmdLineApp(bool console)
		{
			m_console = console;
			APP_NAME = this.GetType().Assembly.GetName().Name;
		}

		/// <summary>
		/// Enter the application: create its configuration and run Main.
		/// </summary>
		/// <param name="args">Command line args.</param>
		/// <returns>Return code.</returns>
		public int Enter(string[] args)
		{
			try
			{
				m_config = new AppConfig(APP_NAME);
				return Main();
			}
			catch (Exception e)
			{
				if (m_console)
					Console.Error.WriteLine(APP_NAME + ": " + e.Message);
				else
					MsgBox.ShowError(e.Message);
				return 1;
			}
		}

		/// <summary>
		/// Application entry point.
		/// </summary>
		/// <returns>Return code.</returns>
		protected abstract int Main();
	}
}
