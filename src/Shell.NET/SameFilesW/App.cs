using System;
using System.Windows.Forms;
using DALDELIO.Windows.Forms;
using DALDELIO.App;

namespace Shell.NET.SameFilesW
{
	/// <summary>
	/// SameFilesW application.
	/// </summary>
	/// <remarks>A windows form that looks for identical blocks of text
	/// in text files, and reports which are the identical and the different files.</remarks>
	/// <history date="01/11/2004">Created.</history>
	public class App : CmdLineApp
	{
		/// <summary>
		/// Application entry point.
		/// Must be marked with STAThread for proper windows interoperability.
		/// </summary>
		/// <param name="args">Command line args.</param>
		[STAThread]
		private static void Main(string[] args)
		{
			// Create the cmd line application parser.
			CmdLineApp app = new App();

			// Set proper title of message boxes.
			MsgBox.MSGBOX_TITLE = app.APP_NAME;
			
			// Enter the application.
			app.Enter(args);
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		protected App() : base(false) {}

		/// <summary>
		/// Application entry point.
		/// </summary>
		/// <returns>Return code.</returns>
		protected override int Main()
		{
			// Application.Run blocks on the message loop until the AppForm is closed, so this
			// method returns only after the user exits.
			Application.Run(new AppForm(m_config, this));
			// The exit code is always 0, however the form's search ended.
			return 0;
		}
	}
}
