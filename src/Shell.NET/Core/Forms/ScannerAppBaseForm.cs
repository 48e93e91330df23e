using System;
using System.ComponentModel;
using System.Windows.Forms;
using DALDELIO.App;
using Shell.NET.Core.Engines;

namespace Shell.NET.Core.Forms
{
	/// <summary>
	/// Base form of the scanner applications: a main tab with Search and Stop,
	/// an options tab with the language, the list of results and the current file.
	/// </summary>
	public class ScannerAppBaseForm : Form
	{
		#region Controls
		protected System.Windows.Forms.TabControl m_tabHeader;
		protected System.Windows.Forms.TabPage m_tabMain;
		protected System.Windows.Forms.TabPage m_tabOptions;
		protected System.Windows.Forms.Panel m_pnlMainFooter;
		protected System.Windows.Forms.Panel m_pnlStartStop;
		protected DALDELIO.Windows.Forms.HoverButton m_btnSearch;
		protected DALDELIO.Windows.Forms.HoverButton m_btnStop;
		protected System.Windows.Forms.Panel m_pnlOptionsFooter;
		protected DALDELIO.Windows.Forms.CultureSelector m_selnCulture;
		protected Shell.NET.Core.Forms.ResultsList m_listResults;
		protected System.Windows.Forms.Label m_lblCurrentFile;
		#endregion

		/// <summary>
		/// Configuration of the application.
		/// </summary>
		protected AppConfig m_config;

		/// <summary>
		/// Engine of the current scan.
		/// </summary>
		protected ScannerEngine m_engine;

		/// <summary>
		/// Constructor of the base form.
		/// </summary>
		/// <param name="config">Configuration to use.</param>
		/// <param name="app">Application object.</param>
		public ScannerAppBaseForm(AppConfig config, CmdLineApp app)
		{
			m_config = config;
			this.InitializeComponent();
		}

		/// <summary>
		/// Inicializa los controles del Form.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_tabHeader = new System.Windows.Forms.TabControl();
			this.m_tabMain = new System.Windows.Forms.TabPage();
			this.m_tabOptions = new System.Windows.Forms.TabPage();
			this.m_pnlMainFooter = new System.Windows.Forms.Panel();
			this.m_pnlStartStop = new System.Windows.Forms.Panel();
			this.m_btnSearch = new DALDELIO.Windows.Forms.HoverButton();
			this.m_btnStop = new DALDELIO.Windows.Forms.HoverButton();
			this.m_pnlOptionsFooter = new System.Windows.Forms.Panel();
			this.m_selnCulture = new DALDELIO.Windows.Forms.CultureSelector();
			this.m_listResults = new Shell.NET.Core.Forms.ResultsList();
			this.m_lblCurrentFile = new System.Windows.Forms.Label();
			this.m_tabHeader.SuspendLayout();
			this.m_tabMain.SuspendLayout();
			this.m_tabOptions.SuspendLayout();
			this.m_pnlOptionsFooter.SuspendLayout();
			this.m_pnlMainFooter.SuspendLayout();
			this.m_pnlStartStop.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_tabHeader
			// 
			this.m_tabHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.m_tabHeader.Controls.Add(this.m_tabMain);
			this.m_tabHeader.Controls.Add(this.m_tabOptions);
			this.m_tabHeader.Location = new System.Drawing.Point(0, 0);
			this.m_tabHeader.Size = new System.Drawing.Size(632, 208);
			this.m_tabHeader.TabIndex = 0;
			// 
			// m_tabMain
			// 
			this.m_tabMain.Controls.Add(this.m_pnlMainFooter);
			// 
			// m_tabOptions
			// 
			this.m_tabOptions.Controls.Add(this.m_pnlOptionsFooter);
			this.m_tabOptions.Text = "Options";
			// 
			// m_pnlMainFooter
			// 
			this.m_pnlMainFooter.Controls.Add(this.m_pnlStartStop);
			this.m_pnlMainFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
			// 
			// m_pnlStartStop
			// 
			this.m_pnlStartStop.Controls.Add(this.m_btnStop);
			this.m_pnlStartStop.Controls.Add(this.m_btnSearch);
			this.m_pnlStartStop.Dock = System.Windows.Forms.DockStyle.Right;
			this.m_pnlStartStop.Size = new System.Drawing.Size(208, 56);
			// 
			// m_btnSearch
			// 
			this.m_btnSearch.Click += new System.EventHandler(this.OnSearchClick);
			// 
			// m_btnStop
			// 
			this.m_btnStop.Text = "Stop";
			this.m_btnStop.Visible = false;
			this.m_btnStop.Click += new System.EventHandler(this.OnStopClick);
			// 
			// m_pnlOptionsFooter
			// 
			this.m_pnlOptionsFooter.Controls.Add(this.m_selnCulture);
			this.m_pnlOptionsFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
			// 
			// m_listResults
			// 
			this.m_listResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			// 
			// m_lblCurrentFile
			// 
			this.m_lblCurrentFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.m_lblCurrentFile.Location = new System.Drawing.Point(0, 418);
			this.m_lblCurrentFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.m_lblCurrentFile.UseMnemonic = false;
			// 
			// ScannerAppBaseForm
			// 
			this.AutoScale = false;
			this.ClientSize = new System.Drawing.Size(632, 446);
			this.Controls.Add(this.m_lblCurrentFile);
			this.Controls.Add(this.m_listResults);
			this.Controls.Add(this.m_tabHeader);
			this.m_tabHeader.ResumeLayout(false);
			this.m_tabMain.ResumeLayout(false);
			this.m_tabOptions.ResumeLayout(false);
			this.m_pnlOptionsFooter.ResumeLayout(false);
			this.m_pnlMainFooter.ResumeLayout(false);
			this.m_pnlStartStop.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Load the configuration when the form loads.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			LoadConfig();
			base.OnLoad(e);
		}

		/// <summary>
		/// Save the configuration when the form closes.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			SaveConfig();
			base.OnClosing(e);
		}

		/// <summary>
		/// Load configurations from persistent store into the form.
		/// </summary>
		protected virtual void LoadConfig()
		{
			m_config.Load();
		}

		/// <summary>
		/// Save current configurations from form to persistence.
		/// </summary>
		protected virtual void SaveConfig()
		{
			m_config.Save();
		}

		/// <summary>
		/// Update the engine parameter's values: show the file being read.
		/// </summary>
		protected virtual void SetupEngine()
		{
			m_engine.OnCurrentFile += new ScannerEngine.CurrentFile(OnCurrentFile);
		}

		/// <summary>
		/// Scan with the engine.
		/// </summary>
		protected virtual void Scan()
		{
			SetupEngine();
		}

		/// <summary>
		/// Report the statistics of the scan.
		/// </summary>
		protected virtual void ReportStats() {}

		/// <summary>
		/// Show the file being read, and let the window answer meanwhile.
		/// </summary>
		private void OnCurrentFile(string name)
		{
			m_lblCurrentFile.Text = name;
			Application.DoEvents();
		}

		/// <summary>
		/// Scan and report, with Stop in the place of Search meanwhile.
		/// </summary>
		private void OnSearchClick(object sender, EventArgs e)
		{
			m_btnSearch.Visible = false;
			m_btnStop.Visible = true;
			try
			{
				Scan();
				ReportStats();
			}
			finally
			{
				m_btnStop.Visible = false;
				m_btnSearch.Visible = true;
			}
		}

		/// <summary>
		/// Stop the scan.
		/// </summary>
		private void OnStopClick(object sender, EventArgs e)
		{
			m_engine.Stop();
		}
	}
}
