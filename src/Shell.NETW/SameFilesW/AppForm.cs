/*
 * A Windows Forms window that asks for two file paths and tells the user, in a message box,
 * whether the comparison engine reports the two files as the same. It extends a shared base form,
 * which supplies the engine field, the results list, the main and options tabs, the footers and
 * the Search and Stop buttons. Scan prepares the engine, clears the results list, compares the
 * texts of the two filename boxes and shows one of two localized messages. InitializeComponent
 * builds the two filename boxes and their labels, places them on the main tab and retunes names,
 * tab order and sizes of the inherited controls.
 */
namespace Shell.NET.SameFilesW
{
	public class AppForm : Shell.NET.SameFilesW.SameFilesBaseForm
	{
		private System.Windows.Forms.Label m_lblFile2;
		private System.Windows.Forms.Label m_lblFile1;
		private DALDELIO.Windows.Forms.FilenameTextBox m_file2;
		private DALDELIO.Windows.Forms.FilenameTextBox m_file1;

		/// <summary>
		/// Passes null for both the configuration and the command-line application to the main
		/// constructor.
		/// </summary>
		public AppForm () : this (null, null) {}
		public AppForm (DALDELIO.App.AppConfig config, DALDELIO.App.CmdLineApp app) : base(config, app)
		{
			InitializeComponent();

			// Set after InitializeComponent, which names the form "AppForm", so this fully
			// qualified name is the one that remains.
			this.Name = "Shell.NET.SameFilesW.AppForm";
		}

		protected override void Scan ()
		{
			// The engine must be set up before the cast below. If m_engine then holds anything
			// other than a SameFilesEngine, the cast throws InvalidCastException before the list
			// is cleared.
			this.SetupEngine();

			Shell.NET.Core.Engines.SameFilesEngine engine = (Shell.NET.Core.Engines.SameFilesEngine)m_engine;

			// Clear list
			m_listResults.Clear();

			string strTitle = DALDELIO.Shared.Localizer.GetString ("Shell.NET.SameFilesW.AppForm.msgSameFilesTitle");
			string strMsg;

			// Compares exactly what the user typed in the two boxes; no trimming or path checks
			// happen here. Only the choice of message depends on the result; both branches pass
			// the two paths as arguments to the localized text.
			if (engine.SameFiles (m_file1.Text, m_file2.Text))
			{
				strMsg = DALDELIO.Shared.Localizer.GetString ("Shell.NET.SameFilesW.AppForm.msgSameFiles", m_file1.Text, m_file2.Text);
			}
			else
			{
				strMsg = DALDELIO.Shared.Localizer.GetString ("Shell.NET.SameFilesW.AppForm.msgDiffFiles", m_file1.Text, m_file2.Text);
			}

			// Shown modally with only an OK button, so Scan returns only after the user dismisses
			// the result.
			System.Windows.Forms.MessageBox.Show (strMsg, strTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
		}


		#region Visual Studio.NET generated code
		/// <summary>
		/// This method is required by Visual Studio.NET Windows Form Designer.
		/// </summary>
		private void InitializeComponent ()
		{
			// Reads the icons for the Search button and the window from the resources embedded for
			// this form type.
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AppForm));
			this.m_file2 = new DALDELIO.Windows.Forms.FilenameTextBox();
			this.m_file1 = new DALDELIO.Windows.Forms.FilenameTextBox();
			this.m_lblFile2 = new System.Windows.Forms.Label();
			this.m_lblFile1 = new System.Windows.Forms.Label();
			// Layout of every inherited container and of the form itself is suspended while
			// properties change, so no relayout runs per assignment. Each is resumed at the end
			// with ResumeLayout(false), which does not force an immediate layout pass.
			this.m_tabHeader.SuspendLayout();
			this.m_tabMain.SuspendLayout();
			this.m_tabOptions.SuspendLayout();
			this.m_pnlOptionsFooter.SuspendLayout();
			this.m_pnlMainFooter.SuspendLayout();
			this.m_pnlStartStop.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_optBinary
			// 
			this.m_optBinary.Name = "m_optBinary";
			this.m_optBinary.TabIndex = 2;
			// 
			// m_optReportDiff
			// 
			this.m_optReportDiff.Name = "m_optReportDiff";
			this.m_optReportDiff.TabIndex = 3;
			// 
			// m_optReportSame
			// 
			this.m_optReportSame.Name = "m_optReportSame";
			this.m_optReportSame.TabIndex = 4;
			// 
			// m_listResults
			// 
			this.m_listResults.Name = "m_listResults";
			this.m_listResults.TabIndex = 26;
			// 
			// m_tabHeader
			// 
			this.m_tabHeader.Name = "m_tabHeader";
			// 
			// m_tabMain
			// 
			this.m_tabMain.Controls.Add(this.m_lblFile2);
			this.m_tabMain.Controls.Add(this.m_file1);
			this.m_tabMain.Controls.Add(this.m_lblFile1);
			this.m_tabMain.Controls.Add(this.m_file2);
			this.m_tabMain.Name = "m_tabMain";
			this.m_tabMain.Size = new System.Drawing.Size(624, 176);
			this.m_tabMain.TabIndex = 21;
			this.m_tabMain.Text = "File compare";
			// Each call moves a control to index 0, so the last one moved ends frontmost. After
			// the five calls the z-order from the front is: main footer, File 2 label, File 1 box,
			// File 1 label, File 2 box.
			this.m_tabMain.Controls.SetChildIndex(this.m_file2, 0);
			this.m_tabMain.Controls.SetChildIndex(this.m_lblFile1, 0);
			this.m_tabMain.Controls.SetChildIndex(this.m_file1, 0);
			this.m_tabMain.Controls.SetChildIndex(this.m_lblFile2, 0);
			this.m_tabMain.Controls.SetChildIndex(this.m_pnlMainFooter, 0);
			// 
			// m_tabOptions
			// 
			this.m_tabOptions.Name = "m_tabOptions";
			this.m_tabOptions.Size = new System.Drawing.Size(624, 176);
			// 
			// m_lblCurrentFile
			// 
			this.m_lblCurrentFile.Name = "m_lblCurrentFile";
			this.m_lblCurrentFile.TabIndex = 34;
			// 
			// m_pnlOptionsFooter
			// 
			this.m_pnlOptionsFooter.Location = new System.Drawing.Point(0, 136);
			this.m_pnlOptionsFooter.Name = "m_pnlOptionsFooter";
			this.m_pnlOptionsFooter.TabIndex = 16;
			// 
			// m_pnlMainFooter
			// 
			this.m_pnlMainFooter.Location = new System.Drawing.Point(0, 120);
			this.m_pnlMainFooter.Name = "m_pnlMainFooter";
			this.m_pnlMainFooter.TabIndex = 22;
			// 
			// m_pnlStartStop
			// 
			this.m_pnlStartStop.Name = "m_pnlStartStop";
			this.m_pnlStartStop.TabIndex = 23;
			// 
			// m_btnStop
			// 
			this.m_btnStop.DialogResult = System.Windows.Forms.DialogResult.None;
			this.m_btnStop.Location = new System.Drawing.Point(8, 8);
			this.m_btnStop.Name = "m_btnStop";
			this.m_btnStop.Size = new System.Drawing.Size(184, 40);
			this.m_btnStop.TabIndex = 25;
			// 
			// m_btnSearch
			// 
			this.m_btnSearch.DialogResult = System.Windows.Forms.DialogResult.None;
			this.m_btnSearch.HoverBackColor = System.Drawing.Color.SlateBlue;
			this.m_btnSearch.HoverBorderColor = System.Drawing.Color.SlateBlue;
			this.m_btnSearch.HoverForeColor = System.Drawing.Color.White;
			this.m_btnSearch.Icon = ((System.Drawing.Icon)(resources.GetObject("m_btnSearch.Icon")));
			this.m_btnSearch.Image = null;
			this.m_btnSearch.Location = new System.Drawing.Point(8, 8);
			this.m_btnSearch.Name = "m_btnSearch";
			this.m_btnSearch.NormalBackColor = System.Drawing.Color.Transparent;
			this.m_btnSearch.NormalBorderColor = System.Drawing.Color.DarkBlue;
			this.m_btnSearch.NormalForeColor = System.Drawing.Color.DarkBlue;
			this.m_btnSearch.Size = new System.Drawing.Size(184, 40);
			this.m_btnSearch.TabIndex = 24;
			this.m_btnSearch.Text = "Search";
			// 
			// m_selnCulture
			// 
			this.m_selnCulture.AutoSet = true;
			this.m_selnCulture.BackColor = System.Drawing.Color.Transparent;
			this.m_selnCulture.Dock = System.Windows.Forms.DockStyle.Right;
			this.m_selnCulture.Location = new System.Drawing.Point(504, 0);
			this.m_selnCulture.Name = "m_selnCulture";
			this.m_selnCulture.Size = new System.Drawing.Size(120, 40);
			this.m_selnCulture.TabIndex = 17;
			// 
			// m_file2
			// 
			this.m_file2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.m_file2.BackColor = System.Drawing.SystemColors.Window;
			this.m_file2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_file2.Location = new System.Drawing.Point(128, 48);
			this.m_file2.Name = "m_file2";
			this.m_file2.SaveFileMode = false;
			this.m_file2.Size = new System.Drawing.Size(488, 21);
			// Tab index 24 follows File 1's 23, so focus moves from the first box to the second.
			this.m_file2.TabIndex = 24;
			this.m_file2.Tooltip = "LR.Windows.Forms.FilenameTextBox.Tooltip";
			// 
			// m_file1
			// 
			this.m_file1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.m_file1.BackColor = System.Drawing.SystemColors.Window;
			this.m_file1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_file1.Location = new System.Drawing.Point(128, 13);
			this.m_file1.Name = "m_file1";
			this.m_file1.SaveFileMode = false;
			this.m_file1.Size = new System.Drawing.Size(488, 21);
			this.m_file1.TabIndex = 23;
			this.m_file1.Tooltip = "LR.Windows.Forms.FilenameTextBox.Tooltip";
			// 
			// m_lblFile2
			// 
			this.m_lblFile2.BackColor = System.Drawing.Color.Transparent;
			this.m_lblFile2.Location = new System.Drawing.Point(8, 48);
			this.m_lblFile2.Name = "m_lblFile2";
			this.m_lblFile2.Size = new System.Drawing.Size(120, 22);
			this.m_lblFile2.TabIndex = 29;
			this.m_lblFile2.Text = "File 2:";
			this.m_lblFile2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// Mnemonics are off, so an ampersand in the label text would be shown literally rather
			// than marking an access key.
			this.m_lblFile2.UseMnemonic = false;
			// 
			// m_lblFile1
			// 
			this.m_lblFile1.BackColor = System.Drawing.Color.Transparent;
			this.m_lblFile1.Location = new System.Drawing.Point(8, 13);
			this.m_lblFile1.Name = "m_lblFile1";
			this.m_lblFile1.Size = new System.Drawing.Size(120, 22);
			this.m_lblFile1.TabIndex = 27;
			this.m_lblFile1.Text = "File 1:";
			this.m_lblFile1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.m_lblFile1.UseMnemonic = false;
			// 
			// AppForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			// Client size of 632 by 446 holds the 624-wide tabs plus the rest of the inherited
			// layout.
			this.ClientSize = new System.Drawing.Size(632, 446);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "AppForm";
			this.Text = "Shell.NET - SameFiles";
			this.m_tabHeader.ResumeLayout(false);
			this.m_tabMain.ResumeLayout(false);
			this.m_tabOptions.ResumeLayout(false);
			this.m_pnlOptionsFooter.ResumeLayout(false);
			this.m_pnlMainFooter.ResumeLayout(false);
			this.m_pnlStartStop.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
