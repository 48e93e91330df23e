using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Shell.NET.SameFilesW.Tests
{
	/// <summary>
	/// The start of the program.
	/// </summary>
	public class AppTests
	{
		/// <summary>
		/// Tab titles of the window that App.Main opened.
		/// </summary>
		private string m_tabs;

		/// <summary>
		/// Title of the window that App.Main opened.
		/// </summary>
		private string m_title;

		/// <summary>
		/// App.Main opens the main window with its two tabs.
		/// </summary>
		[Fact]
		public void MainOpensTheWindowWithItsTabs()
		{
			// On Unix, .NET takes the application data folder from XDG_CONFIG_HOME, so a new empty
			// folder gives a store with no options saved by earlier runs.
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName);
			// Hooked before Main is called: the asserts below need OnIdle to have read the window
			// by the time Main returns.
			Application.Idle += new EventHandler(OnIdle);
			// The empty args array goes inside an object[], so Invoke passes it as Main's one
			// parameter rather than as an empty parameter list.
			typeof(App).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] {new string[0]});

			Assert.Equal("Shell.NET - SameFiles", m_title);
			Assert.Equal("File compare,Options,", m_tabs);
		}

		/// <summary>
		/// Read the window once it is up, and close it.
		/// </summary>
		private void OnIdle(object sender, EventArgs e)
		{
			// Unhooked first, so the window is read and closed only once although Idle fires
			// again.
			Application.Idle -= new EventHandler(OnIdle);
			Form form = Application.OpenForms[0];
			m_title = form.Text;
			foreach (Control tabs in form.Controls.Find("m_tabHeader", true))
				foreach (Control page in tabs.Controls)
					m_tabs += page.Text + ",";
			form.Close();
		}
	}
}
