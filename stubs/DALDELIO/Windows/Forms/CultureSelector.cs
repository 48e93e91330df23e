// Stand-in for DALDELIO.Windows.Forms.CultureSelector of the DALDELIO library: only the members SameFilesW calls.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DALDELIO.Windows.Forms
{
	/// <summary>
	/// A drop-down of the cultures that the program has strings for:
	/// English, and each satellite folder beside the program.
	/// </summary>
	public class CultureSelector : UserControl
	{
		/// <summary>
		/// Drop-down of the cultures.
		/// </summary>
		private ComboBox m_cmbCulture = new ComboBox();

		/// <summary>
		/// Cultures, in the order of the drop-down.
		/// </summary>
		private ArrayList m_cultures = new ArrayList();

		/// <summary>
		/// True to set the thread's UI culture when one is picked.
		/// </summary>
		private bool m_autoSet;

		/// <summary>
		/// Constructor.
		/// </summary>
		public CultureSelector()
		{
			m_cultures.Add(new CultureInfo("en"));
			foreach (string dir in Directory.GetDirectories(AppDomain.CurrentDomain.BaseDirectory))
			{
				if (Directory.GetFiles(dir, "*.resources.dll").Length == 0)
					continue;
				try
				{
					m_cultures.Add(new CultureInfo(Path.GetFileName(dir)));
				}
				catch (ArgumentException) {}
			}

			m_cmbCulture.DropDownStyle = ComboBoxStyle.DropDownList;
			m_cmbCulture.Dock = DockStyle.Fill;
			this.Padding = new Padding(4, 9, 4, 0);
			foreach (CultureInfo culture in m_cultures)
			{
				string name = culture.NativeName;
				m_cmbCulture.Items.Add(Char.ToUpper(name[0]) + name.Substring(1));
				if (culture.TwoLetterISOLanguageName == Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName)
					m_cmbCulture.SelectedIndex = m_cmbCulture.Items.Count - 1;
			}
			if (m_cmbCulture.SelectedIndex < 0)
				m_cmbCulture.SelectedIndex = 0;
			m_cmbCulture.SelectedIndexChanged += new EventHandler(OnCultureChanged);
			this.Controls.Add(m_cmbCulture);
		}

		/// <summary>
		/// True to set the thread's UI culture when one is picked.
		/// </summary>
		public bool AutoSet
		{
			get { return m_autoSet; }
			set { m_autoSet = value; }
		}

		/// <summary>
		/// Set the picked culture as the thread's UI culture.
		/// </summary>
		private void OnCultureChanged(object sender, EventArgs e)
		{
			if (m_autoSet)
				Thread.CurrentThread.CurrentUICulture = (CultureInfo)m_cultures[m_cmbCulture.SelectedIndex];
		}
	}
}
