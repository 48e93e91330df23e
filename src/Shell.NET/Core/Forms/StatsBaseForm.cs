/*
 * Fixed-size base dialog for statistics: a label and a bold count beside it, both protected so
 * subclasses can fill them, and an OK button set as both accept and cancel button, so Enter and
 * Esc close it.
 */
using System.Windows.Forms;

namespace Shell.NET.Core.Forms
{
	/// <summary>
	/// Base of the statistics dialogs: the number of files, and a button that closes it.
	/// </summary>
	public class StatsBaseForm : Form
	{
		/// <summary>
		/// Label of the number of files.
		/// </summary>
		protected System.Windows.Forms.Label m_lblFilesCount;

		/// <summary>
		/// Number of files.
		/// </summary>
		protected System.Windows.Forms.Label m_txtFilesCount;

		/// <summary>
		/// Button that closes the dialog.
		/// </summary>
		private System.Windows.Forms.Button m_btnOk;

		/// <summary>
		/// Constructor.
		/// </summary>
		public StatsBaseForm()
		{
			// Runs before any subclass constructor body, so derived dialogs can already set the
			// text of both labels.
			this.InitializeComponent();
		}

		/// <summary>
		/// Inicializa los controles del Form.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_lblFilesCount = new System.Windows.Forms.Label();
			this.m_txtFilesCount = new System.Windows.Forms.Label();
			this.m_btnOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// m_lblFilesCount
			// 
			this.m_lblFilesCount.BackColor = System.Drawing.Color.Transparent;
			this.m_lblFilesCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_lblFilesCount.Location = new System.Drawing.Point(88, 8);
			this.m_lblFilesCount.Size = new System.Drawing.Size(160, 24);
			this.m_lblFilesCount.TabIndex = 0;
			this.m_lblFilesCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.m_lblFilesCount.UseMnemonic = false;
			// 
			// m_txtFilesCount
			// 
			this.m_txtFilesCount.BackColor = System.Drawing.Color.Transparent;
			this.m_txtFilesCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_txtFilesCount.Location = new System.Drawing.Point(248, 8);
			this.m_txtFilesCount.Size = new System.Drawing.Size(48, 24);
			this.m_txtFilesCount.TabIndex = 1;
			this.m_txtFilesCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_btnOk
			// 
			this.m_btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_btnOk.Location = new System.Drawing.Point(232, 80);
			this.m_btnOk.Name = "m_btnOk";
			this.m_btnOk.Size = new System.Drawing.Size(80, 28);
			this.m_btnOk.TabIndex = 7;
			this.m_btnOk.Text = "OK";
			// 
			// StatsBaseForm
			// 
			this.AcceptButton = this.m_btnOk;
			this.CancelButton = this.m_btnOk;
			this.Controls.Add(this.m_btnOk);
			this.Controls.Add(this.m_txtFilesCount);
			this.Controls.Add(this.m_lblFilesCount);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Name = "StatsBaseForm";
			this.ResumeLayout(false);
		}
	}
}
