// Stand-in for DALDELIO.Windows.Forms.MsgBox of the DALDELIO library: only the members SameFilesW calls.
using System.Windows.Forms;

namespace DALDELIO.Windows.Forms
{
	/// <summary>
	/// Message boxes of the application.
	/// </summary>
	public class MsgBox
	{
		/// <summary>
		/// Title of the message boxes.
		/// </summary>
		public static string MSGBOX_TITLE = "";

		/// <summary>
		/// Show an error message.
		/// </summary>
		/// <param name="msg">Message to show.</param>
		public static void ShowError(string msg)
		{
			MessageBox.Show(msg, MSGBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
