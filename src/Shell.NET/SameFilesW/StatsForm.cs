using System;
using System.Drawing;
using System.Windows.Forms;
using DALDELIO.App;
using Shell.NET.Core.Engines;
using Shell.NET.Core.Forms;

namespace Shell.NET.SameFilesW
{
	/// <summary>
	/// SameFiles Statistics form.
	/// </summary>
	public class StatsForm : StatsBaseForm
	{
		private System.Windows.Forms.Label m_txtIdenticals;
		private System.Windows.Forms.Label m_lblSameFiles;
		private System.Windows.Forms.Label m_lblDiffFiles;
		private System.Windows.Forms.Label m_txtDifferents;

		/// <summary>
		/// Statistics form constructor.
		/// </summary>
		public StatsForm()
		{
			this.InitializeComponent();

			// This overrides the Name that InitializeComponent set to "StatsForm".
			this.Name = "Shell.NET.SameFilesW.StatsForm";
		}

		/// <summary>
		/// Report stats in a form.
		/// </summary>
		public void ReportStats(SameFilesEngine engine)
		{
			// The texts set here replace those the designer assigned.
			m_txtFilesCount.Text = engine.StatTotalFiles.ToString();
			m_txtDifferents.Text = engine.StatTotalDifferents.ToString();
			m_txtIdenticals.Text = engine.StatTotalIdenticals.ToString();

			// ShowDialog is modal, so every count must be filled in before this call.
			this.ShowDialog();
		}

		/// <summary>
		/// Inicializa los controles del Form.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources =
				new System.Resources.ResourceManager(typeof(StatsForm));
			this.m_lblSameFiles = new System.Windows.Forms.Label();
			this.m_lblDiffFiles = new System.Windows.Forms.Label();
			this.m_txtIdenticals = new System.Windows.Forms.Label();
			this.m_txtDifferents = new System.Windows.Forms.Label();
			this.SuspendLayout();

			// 
			// m_lblFilesCount
			// 
			this.m_lblFilesCount.Name = "m_lblFilesCount";
			this.m_lblFilesCount.Text = "Total file compared:";
			// 
			// m_txtFilesCount
			// 
			this.m_txtFilesCount.Name = "m_txtFilesCount";
			// 
			// m_lblSameFiles
			// 
			this.m_lblSameFiles.BackColor = System.Drawing.Color.Transparent;
			this.m_lblSameFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_lblSameFiles.Location = new System.Drawing.Point(88, 40);
			this.m_lblSameFiles.Name = "m_lblSameFiles";
			this.m_lblSameFiles.Size = new System.Drawing.Size(160, 24);
			this.m_lblSameFiles.TabIndex = 2;
			this.m_lblSameFiles.Text = "Number of identical files:";
			this.m_lblSameFiles.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.m_lblSameFiles.UseMnemonic = false;
			// 
			// m_lblDiffFiles
			// 
			this.m_lblDiffFiles.BackColor = System.Drawing.Color.Transparent;
			this.m_lblDiffFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_lblDiffFiles.Location = new System.Drawing.Point(312, 40);
			this.m_lblDiffFiles.Name = "m_lblDiffFiles";
			this.m_lblDiffFiles.Size = new System.Drawing.Size(176, 24);
			this.m_lblDiffFiles.TabIndex = 3;
			this.m_lblDiffFiles.Text = "Number of different files:";
			this.m_lblDiffFiles.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.m_lblDiffFiles.UseMnemonic = false;
			// 
			// m_txtIdenticals
			// 
			this.m_txtIdenticals.BackColor = System.Drawing.Color.Transparent;
			this.m_txtIdenticals.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_txtIdenticals.ForeColor = System.Drawing.Color.ForestGreen;
			this.m_txtIdenticals.Location = new System.Drawing.Point(248, 40);
			this.m_txtIdenticals.Name = "m_txtIdenticals";
			this.m_txtIdenticals.Size = new System.Drawing.Size(48, 24);
			this.m_txtIdenticals.TabIndex = 5;
			this.m_txtIdenticals.Text = "123";
			this.m_txtIdenticals.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_txtDifferents
			// 
			this.m_txtDifferents.BackColor = System.Drawing.Color.Transparent;
			this.m_txtDifferents.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_txtDifferents.ForeColor = System.Drawing.Color.Firebrick;
			this.m_txtDifferents.Location = new System.Drawing.Point(488, 40);
			this.m_txtDifferents.Name = "m_txtDifferents";
			this.m_txtDifferents.Size = new System.Drawing.Size(48, 24);
			this.m_txtDifferents.TabIndex = 6;
			this.m_txtDifferents.Text = "123";
			this.m_txtDifferents.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// StatsForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(544, 118);
			this.Controls.Add(this.m_txtDifferents);
			this.Controls.Add(this.m_txtIdenticals);
			this.Controls.Add(this.m_lblDiffFiles);
			this.Controls.Add(this.m_lblSameFiles);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "StatsForm";
			this.Text = "SameFilesStats";
			this.Controls.SetChildIndex(this.m_lblSameFiles, 0);
			this.Controls.SetChildIndex(this.m_lblDiffFiles, 0);
			this.Controls.SetChildIndex(this.m_txtIdenticals, 0);
			this.Controls.SetChildIndex(this.m_txtDifferents, 0);
			this.Controls.SetChildIndex(this.m_lblFilesCount, 0);
			this.Controls.SetChildIndex(this.m_txtFilesCount, 0);
			this.ResumeLayout(false);
		}
	}
}
