// Stand-in for DALDELIO.Windows.Forms.FilenameTextBox of the DALDELIO library: only the members SameFilesW calls.
using System;
using System.Windows.Forms;
using DALDELIO.Shared;

namespace DALDELIO.Windows.Forms
{
	/// <summary>
	/// A text box for a file name, with a button that browses for the file.
	/// </summary>
	public class FilenameTextBox : UserControl
	{
		/// <summary>
		/// Text box of the file name.
		/// </summary>
		private TextBox m_txtName = new TextBox();

		/// <summary>
		/// Button that opens the file dialog.
		/// </summary>
		private Button m_btnBrowse = new Button();

		/// <summary>
		/// Tooltips of the control.
		/// </summary>
		private ToolTip m_toolTip = new ToolTip();

		/// <summary>
		/// Localizer key of the tooltip.
		/// </summary>
		private string m_tooltip = "";

		/// <summary>
		/// True to browse with a save dialog, false with an open dialog.
		/// </summary>
		private bool m_saveFileMode;

		/// <summary>
		/// Constructor.
		/// </summary>
		public FilenameTextBox()
		{
			m_txtName.Dock = DockStyle.Fill;
			m_btnBrowse.Dock = DockStyle.Right;
			m_btnBrowse.Width = 30;
			m_btnBrowse.Font = new System.Drawing.Font(this.Font.FontFamily, 6);
			m_btnBrowse.Text = "...";
			m_btnBrowse.Click += new EventHandler(OnBrowseClick);
			this.Controls.Add(m_txtName);
			this.Controls.Add(m_btnBrowse);
		}

		/// <summary>
		/// The file name.
		/// </summary>
		public override string Text
		{
			get { return m_txtName.Text; }
			set { m_txtName.Text = value; }
		}

		/// <summary>
		/// True to browse with a save dialog, false with an open dialog.
		/// </summary>
		public bool SaveFileMode
		{
			get { return m_saveFileMode; }
			set { m_saveFileMode = value; }
		}

		/// <summary>
		/// Localizer key of the tooltip.
		/// </summary>
		public string Tooltip
		{
			get { return m_tooltip; }
			set
			{
				m_tooltip = value;
				string text = Localizer.GetString(value);
				m_toolTip.SetToolTip(m_txtName, text);
				m_toolTip.SetToolTip(m_btnBrowse, text);
			}
		}

		/// <summary>
		/// Browse for the file.
		/// </summary>
		private void OnBrowseClick(object sender, EventArgs e)
		{
			FileDialog dialog = m_saveFileMode ? (FileDialog)new SaveFileDialog() : new OpenFileDialog();
			dialog.FileName = this.Text;
			if (dialog.ShowDialog(this) == DialogResult.OK)
				this.Text = dialog.FileName;
		}
	}
}
