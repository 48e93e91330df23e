using System.Windows.Forms;
using DALDELIO.Shared;

namespace Shell.NET.Core.Forms
{
	/// <summary>
	/// List of the results of a scan, one localized line each.
	/// </summary>
	public class ResultsList : ListView
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public ResultsList()
		{
			this.View = View.Details;
			this.HeaderStyle = ColumnHeaderStyle.None;
			this.FullRowSelect = true;
			this.Columns.Add("", 2000, HorizontalAlignment.Left);
		}

		/// <summary>
		/// Add a line.
		/// </summary>
		/// <param name="name">Name that keys the line.</param>
		/// <param name="key">Localizer key of the text of the line.</param>
		/// <param name="args">Arguments of the text.</param>
		public void AddLine(string name, string key, object[] args)
		{
			ListViewItem item = new ListViewItem(Localizer.GetString(key, args));
			item.Name = name;
			this.Items.Add(item);
		}

		/// <summary>
		/// Remove all the lines.
		/// </summary>
		public new void Clear()
		{
			this.Items.Clear();
		}
	}
}
