using System.Drawing;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DALDELIO.Text;
using DALDELIO.App;
using DALDELIO.Windows.Forms;
using Shell.NET.Core.Engines;
using Shell.NET.Core.Forms;

namespace Shell.NET.SameFilesW
{
	/// <summary>
	/// Base form for the SameFilesW application.
	/// </summary>
	/// <remarks>A windows form that looks for identical blocks of text
	/// in text files, and reports which are the identical and the different files.</remarks>
	/// <history date="01/11/2004">Created.</history>
	public class SameFilesBaseForm : ScannerAppBaseForm
	{
		#region Controls
		/// <summary>
		/// Only these three options are protected, so derived forms can read them. The other
		/// options are reached only through this class.
		/// </summary>
		protected System.Windows.Forms.CheckBox m_optBinary;
		protected System.Windows.Forms.CheckBox m_optReportDiff;
		protected System.Windows.Forms.CheckBox m_optReportSame;
		private System.Windows.Forms.CheckBox m_optIgnoreCase;
		private System.Windows.Forms.CheckBox m_optTrim;
		private System.Windows.Forms.CheckBox m_optIgnoreSpaces;
		/// <summary>
		/// Skip fields accepts 0 to 99 and skip chars 0 to 999, from the designer Maximum and the
		/// default Minimum.
		/// </summary>
		private System.Windows.Forms.NumericUpDown m_optSkipFields;
		private System.Windows.Forms.NumericUpDown m_optSkipChars;
		private System.Windows.Forms.Label lblFieldsToSkip;
		private System.Windows.Forms.Label lblCharsToSkip;
		#endregion

		/// <summary>
		/// Constructor of the base form (for the designer).
		/// </summary>
		public SameFilesBaseForm() : this(null, null) {}

		/// <summary>
		/// Constructor of the base form.
		/// </summary>
		/// <param name="config">Configuration to use.</param>
		/// <param name="app">Application object.</param>
		public SameFilesBaseForm(AppConfig config, CmdLineApp app) : base(config, app)
		{
			// This resizes and moves controls the base form owns, which works because the base
			// constructor has already created them.
			this.InitializeComponent();
		}

		/// <summary>
		/// Inicializa los controles del Form.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources =
				new System.ComponentModel.ComponentResourceManager(typeof(SameFilesBaseForm));
			this.m_optBinary = new System.Windows.Forms.CheckBox();
			this.m_optReportDiff = new System.Windows.Forms.CheckBox();
			this.m_optReportSame = new System.Windows.Forms.CheckBox();
			this.m_optIgnoreCase = new System.Windows.Forms.CheckBox();
			this.m_optTrim = new System.Windows.Forms.CheckBox();
			this.m_optIgnoreSpaces = new System.Windows.Forms.CheckBox();
			this.lblFieldsToSkip = new System.Windows.Forms.Label();
			this.m_optSkipFields = new System.Windows.Forms.NumericUpDown();
			this.lblCharsToSkip = new System.Windows.Forms.Label();
			this.m_optSkipChars = new System.Windows.Forms.NumericUpDown();
			this.m_tabHeader.SuspendLayout();
			this.m_tabMain.SuspendLayout();
			this.m_tabOptions.SuspendLayout();
			this.m_pnlOptionsFooter.SuspendLayout();
			this.m_pnlMainFooter.SuspendLayout();
			this.m_pnlStartStop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_optSkipFields)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_optSkipChars)).BeginInit();
			this.SuspendLayout();
			// 
			// m_listResults
			// 
			this.m_listResults.Location = new System.Drawing.Point(0, 208);
			this.m_listResults.Size = new System.Drawing.Size(632, 210);
			this.m_listResults.TabIndex = 12;
			// 
			// m_tabHeader
			// 
			this.m_tabHeader.Size = new System.Drawing.Size(632, 208);
			// 
			// m_tabMain
			// 
			this.m_tabMain.Size = new System.Drawing.Size(624, 176);
			this.m_tabMain.TabIndex = 7;
			this.m_tabMain.Text = "Directory compare";
			// 
			// m_tabOptions
			// 
			this.m_tabOptions.Controls.Add(this.lblCharsToSkip);
			this.m_tabOptions.Controls.Add(this.m_optSkipChars);
			this.m_tabOptions.Controls.Add(this.lblFieldsToSkip);
			this.m_tabOptions.Controls.Add(this.m_optSkipFields);
			this.m_tabOptions.Controls.Add(this.m_optIgnoreSpaces);
			this.m_tabOptions.Controls.Add(this.m_optTrim);
			this.m_tabOptions.Controls.Add(this.m_optIgnoreCase);
			this.m_tabOptions.Controls.Add(this.m_optReportSame);
			this.m_tabOptions.Controls.Add(this.m_optReportDiff);
			this.m_tabOptions.Controls.Add(this.m_optBinary);
			this.m_tabOptions.Size = new System.Drawing.Size(624, 176);

			this.m_tabOptions.Controls.SetChildIndex(this.m_pnlOptionsFooter, 0);
			this.m_tabOptions.Controls.SetChildIndex(this.m_optBinary, 0);
			this.m_tabOptions.Controls.SetChildIndex(this.m_optReportDiff, 0);
			this.m_tabOptions.Controls.SetChildIndex(this.m_optReportSame, 0);
			this.m_tabOptions.Controls.SetChildIndex(this.m_optIgnoreCase, 0);
			this.m_tabOptions.Controls.SetChildIndex(this.m_optTrim, 0);
			this.m_tabOptions.Controls.SetChildIndex(this.m_optIgnoreSpaces, 0);
			this.m_tabOptions.Controls.SetChildIndex(this.m_optSkipFields, 0);
			this.m_tabOptions.Controls.SetChildIndex(this.lblFieldsToSkip, 0);
			this.m_tabOptions.Controls.SetChildIndex(this.m_optSkipChars, 0);
			this.m_tabOptions.Controls.SetChildIndex(this.lblCharsToSkip, 0);

			// 
			// m_lblCurrentFile
			// 
			this.m_lblCurrentFile.Size = new System.Drawing.Size(603, 28);
			this.m_lblCurrentFile.TabIndex = 20;
			// 
			// m_pnlOptionsFooter
			// 
			this.m_pnlOptionsFooter.Location = new System.Drawing.Point(0, 136);
			this.m_pnlOptionsFooter.Size = new System.Drawing.Size(624, 40);
			this.m_pnlOptionsFooter.TabIndex = 2;
			// 
			// m_pnlMainFooter
			// 
			this.m_pnlMainFooter.Location = new System.Drawing.Point(0, 120);
			this.m_pnlMainFooter.Size = new System.Drawing.Size(624, 56);
			this.m_pnlMainFooter.TabIndex = 8;
			// 
			// m_pnlStartStop
			// 
			this.m_pnlStartStop.Location = new System.Drawing.Point(416, 0);
			this.m_pnlStartStop.TabIndex = 9;
			// 
			// m_btnStop
			// 
			this.m_btnStop.DialogResult = System.Windows.Forms.DialogResult.None;
			this.m_btnStop.Location = new System.Drawing.Point(8, 8);
			this.m_btnStop.Name = "m_btnStop";
			this.m_btnStop.Size = new System.Drawing.Size(184, 40);
			this.m_btnStop.TabIndex = 11;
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
			this.m_btnSearch.TabIndex = 10;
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
			this.m_selnCulture.TabIndex = 3;

			// 
			// m_optBinary
			// 
			this.m_optBinary.Location = new System.Drawing.Point(8, 8);
			this.m_optBinary.Name = "m_optBinary";
			this.m_optBinary.Size = new System.Drawing.Size(328, 32);
			this.m_optBinary.TabIndex = 21;
			this.m_optBinary.Text = "Binary files";
			// 
			// m_optReportDiff
			// 
			this.m_optReportDiff.Checked = true;
			this.m_optReportDiff.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_optReportDiff.Location = new System.Drawing.Point(336, 8);
			this.m_optReportDiff.Name = "m_optReportDiff";
			this.m_optReportDiff.Size = new System.Drawing.Size(280, 32);
			this.m_optReportDiff.TabIndex = 22;
			this.m_optReportDiff.Text = "Report only different files";
			// 
			// m_optReportSame
			// 
			this.m_optReportSame.Location = new System.Drawing.Point(336, 40);
			this.m_optReportSame.Name = "m_optReportSame";
			this.m_optReportSame.Size = new System.Drawing.Size(280, 32);
			this.m_optReportSame.TabIndex = 23;
			this.m_optReportSame.Text = "Report only identical files";
			// 
			// m_optIgnoreCase
			// 
			this.m_optIgnoreCase.Location = new System.Drawing.Point(8, 56);
			this.m_optIgnoreCase.Name = "m_optIgnoreCase";
			this.m_optIgnoreCase.Size = new System.Drawing.Size(328, 32);
			this.m_optIgnoreCase.TabIndex = 24;
			this.m_optIgnoreCase.Text = "Ignore case of letters";
			// 
			// m_optTrim
			// 
			this.m_optTrim.Location = new System.Drawing.Point(8, 120);
			this.m_optTrim.Name = "m_optTrim";
			this.m_optTrim.Size = new System.Drawing.Size(328, 32);
			this.m_optTrim.TabIndex = 25;
			this.m_optTrim.Text = "Trim lines";
			// 
			// m_optIgnoreSpaces
			// 
			this.m_optIgnoreSpaces.Location = new System.Drawing.Point(8, 88);
			this.m_optIgnoreSpaces.Name = "m_optIgnoreSpaces";
			this.m_optIgnoreSpaces.Size = new System.Drawing.Size(328, 32);
			this.m_optIgnoreSpaces.TabIndex = 26;
			this.m_optIgnoreSpaces.Text = "Ignore spaces";
			// 
			// lblFieldsToSkip
			// 
			this.lblFieldsToSkip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblFieldsToSkip.Location = new System.Drawing.Point(336, 80);
			this.lblFieldsToSkip.Name = "lblFieldsToSkip";
			this.lblFieldsToSkip.Size = new System.Drawing.Size(232, 16);
			this.lblFieldsToSkip.TabIndex = 31;
			this.lblFieldsToSkip.Text = "Fields to skip:";
			this.lblFieldsToSkip.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblFieldsToSkip.UseMnemonic = false;
			// 
			// m_optSkipFields
			// 
			this.m_optSkipFields.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_optSkipFields.Location = new System.Drawing.Point(568, 78);
			this.m_optSkipFields.Maximum = new decimal(new int[] {
																					 99,
																					 0,
																					 0,
																					 0});
			this.m_optSkipFields.Name = "m_optSkipFields";
			this.m_optSkipFields.Size = new System.Drawing.Size(48, 20);
			this.m_optSkipFields.TabIndex = 30;
			// 
			// lblCharsToSkip
			// 
			this.lblCharsToSkip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblCharsToSkip.Location = new System.Drawing.Point(336, 110);
			this.lblCharsToSkip.Name = "lblCharsToSkip";
			this.lblCharsToSkip.Size = new System.Drawing.Size(232, 16);
			this.lblCharsToSkip.TabIndex = 33;
			this.lblCharsToSkip.Text = "Characters to skip:";
			this.lblCharsToSkip.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCharsToSkip.UseMnemonic = false;
			// 
			// m_optSkipChars
			// 
			this.m_optSkipChars.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_optSkipChars.Location = new System.Drawing.Point(568, 110);
			this.m_optSkipChars.Maximum = new decimal(new int[] {
																					999,
																					0,
																					0,
																					0});
			this.m_optSkipChars.Name = "m_optSkipChars";
			this.m_optSkipChars.Size = new System.Drawing.Size(48, 20);
			this.m_optSkipChars.TabIndex = 32;
			// 
			// SameFilesBaseForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(632, 446);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "SameFilesBaseForm";
			this.Text = "SameFiles";
			this.m_tabHeader.ResumeLayout(false);
			this.m_tabMain.ResumeLayout(false);
			this.m_tabOptions.ResumeLayout(false);
			this.m_pnlOptionsFooter.ResumeLayout(false);
			this.m_pnlMainFooter.ResumeLayout(false);
			this.m_pnlStartStop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_optSkipFields)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_optSkipChars)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Load configurations from persistent store into the form.
		/// </summary>
		protected override void LoadConfig()
		{
			// Load base config.
			base.LoadConfig();

			// Load controls.
			m_optBinary.Checked = m_config.Get("OptBinary", false);
			// Reporting different files defaults to on, matching its Checked state in the
			// designer. Each key must match the one written in SaveConfig.
			m_optReportDiff.Checked = m_config.Get("OptReportDiff", true);
			m_optReportSame.Checked = m_config.Get("OptReportSame", false);
			m_optIgnoreCase.Checked = m_config.Get("IgnoreCase", false);
			m_optIgnoreSpaces.Checked = m_config.Get("IgnoreSpaces", false);
			m_optTrim.Checked = m_config.Get("Trim", false);
			// NumericUpDown.Value throws if a stored value lies outside 0..999 (chars) or 0..99
			// (fields).
			m_optSkipChars.Value = m_config.Get("SkipChars", 0);
			m_optSkipFields.Value = m_config.Get("SkipFields", 0);
		}

		/// <summary>
		/// Save current configurations from form to persistence.
		/// </summary>
		protected override void SaveConfig()
		{
			// Save controls.
			m_config.Set("OptBinary", m_optBinary.Checked);
			m_config.Set("OptReportDiff", m_optReportDiff.Checked);
			m_config.Set("OptReportSame", m_optReportSame.Checked);
			m_config.Set("IgnoreCase", m_optIgnoreCase.Checked);
			m_config.Set("IgnoreSpaces", m_optIgnoreSpaces.Checked);
			m_config.Set("Trim", m_optTrim.Checked);
			// The spinners hold whole numbers within int range, so the cast keeps the value.
			m_config.Set("SkipChars", (int)m_optSkipChars.Value);
			m_config.Set("SkipFields", (int)m_optSkipFields.Value);

			// Save application config.
			base.SaveConfig();
		}

		/// <summary>
		/// Update the engine parameter's values.
		/// </summary>
		protected override void SetupEngine()
		{
			// Each call builds a fresh engine. It is stored in m_engine before base.SetupEngine
			// runs, so the base sets up this engine and not an earlier one.
			SameFilesEngine engine = new SameFilesEngine();
			m_engine = engine;
			engine.OptBinary = m_optBinary.Checked;
			engine.OptReportDiff = m_optReportDiff.Checked;
			engine.OptReportSame = m_optReportSame.Checked;
			engine.TextLineComparer.IgnoreCase = m_optIgnoreCase.Checked;
			engine.TextLineComparer.IgnoreSpaces = m_optIgnoreSpaces.Checked;
			engine.TextLineComparer.Trim = m_optTrim.Checked;
			engine.TextLineComparer.SkipChars = (int)m_optSkipChars.Value;
			engine.TextLineComparer.SkipFields = (int)m_optSkipFields.Value;

			base.SetupEngine();

			// Add user's event handlers.
			engine.OnFileNotFound += new SameFilesEngine.FileNotFound(OnFileNotFound);
			// Handlers go only on the new engine, so one from an earlier run does not add to this
			// list.
			engine.OnDifferentFiles += new SameFilesEngine.DifferentFiles(OnDifferentFiles);
			engine.OnIdenticalFiles += new SameFilesEngine.IdenticalFiles(OnIdenticalFiles);
		}

		/// <summary>
		/// Report the statistics of the search.
		/// </summary>
		protected override void ReportStats()
		{
			// The cast needs SetupEngine to have stored a SameFilesEngine in m_engine.
			new StatsForm().ReportStats((SameFilesEngine)m_engine);
		}

		/// <summary>
		/// Event handler for identical files found.
		/// </summary>
		/// <param name="name1">Name of a file.</param>
		/// <param name="name2">Name of another file that is identical to the first.</param>
		protected virtual void OnIdenticalFiles(string name1, string name2)
		{
			// Each result line is keyed by the first file name. The message is looked up by its
			// key and gets both names as arguments.
			m_listResults.AddLine(name1, "0_Shell.NET.SameFilesW.SameFilesBaseForm.msgSameFiles",
				new object[]{name1, name2});
		}

		/// <summary>
		/// Event handler for different files found.
		/// </summary>
		/// <param name="name1">Name of a file.</param>
		/// <param name="name2">Name of another file that is different to the first.</param>
		protected virtual void OnDifferentFiles(string name1, string name2)
		{
			m_listResults.AddLine(name1, "0_Shell.NET.SameFilesW.SameFilesBaseForm.msgDiffFiles",
				new object[]{name1, name2});
		}

		/// <summary>
		/// Event handler for files not found while checking.
		/// </summary>
		/// <param name="name">Name of the file that was not found.</param>
		protected virtual void OnFileNotFound(string name)
		{
			m_listResults.AddLine(name, "0_Shell.NET.SameFilesW.SameFilesBaseForm.msgFileNotFound",
				new object[]{name});
		}
	}
}
