using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DALDELIO.App;
using Shell.NET.Core.Engines;

namespace Shell.NET.SameFilesW.Tests
{
	/// <summary>
	/// The main window, driven as a user drives it, with a store in a temporary folder.
	/// </summary>
	public class TestForm : AppForm
	{
		/// <summary>
		/// Folder of the test files.
		/// </summary>
		public static readonly string Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

		/// <summary>
		/// Texts of the dialogs that a search opened.
		/// </summary>
		private string m_dialogs;

		/// <summary>
		/// True to click Stop when the engine starts reading a file.
		/// </summary>
		public bool StopOnRead;

		/// <summary>
		/// Constructor, with a new store of the options.
		/// </summary>
		public TestForm() : this(Path.GetRandomFileName()) {}

		/// <summary>
		/// Constructor, with the store of the options in a folder under the test folder.
		/// </summary>
		public TestForm(string store) : base(NewConfig(store), null) {}

		/// <summary>
		/// A configuration stored in a folder under the test folder.
		/// </summary>
		private static AppConfig NewConfig(string store)
		{
			// The variable is process-wide and must be set before AppConfig is built. The same
			// store name gives the same folder, so a second form reads what the first saved.
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Folder, store));
			return new AppConfig("SameFilesW");
		}

		/// <summary>
		/// Set up the engine, and click Stop as it reads when StopOnRead.
		/// </summary>
		protected override void SetupEngine()
		{
			base.SetupEngine();
			if (StopOnRead)
				m_engine.OnCurrentFile += new ScannerEngine.CurrentFile(OnRead);
		}

		/// <summary>
		/// Click Stop.
		/// </summary>
		private void OnRead(string name)
		{
			m_btnStop.PerformClick();
		}

		/// <summary>
		/// Write a test file.
		/// </summary>
		/// <returns>Its path.</returns>
		public static string File(string name, string text)
		{
			string path = Path.Combine(Folder, name);
			System.IO.File.WriteAllText(path, text);
			return path;
		}

		/// <summary>
		/// Set an option (a check box, or a number box) as a user would.
		/// </summary>
		public void Option(string name, int value)
		{
			// Searches nested controls. A name with no control throws on [0], and anything not a
			// CheckBox is cast to NumericUpDown.
			Control control = this.Controls.Find(name, true)[0];
			if (control is CheckBox)
				((CheckBox)control).Checked = value != 0;
			else
				((NumericUpDown)control).Value = value;
		}

		/// <summary>
		/// Compare two files with the engine that the options set up.
		/// </summary>
		public bool Compare(string file1, string file2)
		{
			// Sets the engine up again, so options changed through Option since the last compare
			// reach it.
			this.SetupEngine();
			return ((SameFilesEngine)m_engine).SameFiles(file1, file2);
		}

		/// <summary>
		/// The lines of the results list.
		/// </summary>
		public string Lines()
		{
			string lines = "";
			foreach (ListViewItem item in m_listResults.Items)
				lines += item.Text + "\n";
			return lines;
		}

		/// <summary>
		/// Fill File 1 and File 2, click Search, read and close the dialogs it opens.
		/// </summary>
		/// <returns>The texts of the dialogs.</returns>
		public string Search(string file1, string file2)
		{
			this.Controls.Find("m_file1", true)[0].Text = file1;
			this.Controls.Find("m_file2", true)[0].Text = file2;
			m_dialogs = "";
			// Started before the click: while a dialog opened by Search holds PerformClick, this
			// WinForms timer's Tick still runs on the dialog's message loop and closes it.
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += new EventHandler(OnTick);
			timer.Start();
			m_btnSearch.PerformClick();
			timer.Stop();
			return m_dialogs;
		}

		/// <summary>
		/// Read and close the open dialog.
		/// </summary>
		private void OnTick(object sender, EventArgs e)
		{
			foreach (Form form in Application.OpenForms)
			{
				if (form == this)
					continue;
				// A non-public field read by reflection; forms without it add no text, only their
				// statistics.
				FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
				if (text != null)
					m_dialogs += text.GetValue(form) + "|";
				// Only top-level controls of the dialog are searched.
				foreach (string name in new string[] {"m_txtFilesCount", "m_txtIdenticals", "m_txtDifferents"})
					foreach (Control control in form.Controls.Find(name, false))
						m_dialogs += control.Text + " ";
				// Closes one dialog per tick and returns, because closing removes the dialog from
				// Application.OpenForms while the loop goes over it.
				form.Close();
				return;
			}
		}
	}
}
