using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Shell.NET.SameFilesW.Tests
{
	/// <summary>
	/// Options remembered, language switch and Stop.
	/// </summary>
	public class WindowTests
	{
		/// <summary>
		/// Options changed in one window come back in the next.
		/// </summary>
		[Fact]
		public void OptionsAreRemembered()
		{
			// The second form is built after the first is closed, so it can only get these values
			// from the store in the "remembered" folder.
			using (TestForm form = new TestForm("remembered"))
			{
				form.Show();
				form.Option("m_optIgnoreCase", 1);
				form.Option("m_optReportDiff", 0);
				form.Option("m_optSkipChars", 5);
				form.Close();
			}
			using (TestForm form = new TestForm("remembered"))
			{
				form.Show();
				Assert.True(((CheckBox)form.Controls.Find("m_optIgnoreCase", true)[0]).Checked);
				Assert.False(((CheckBox)form.Controls.Find("m_optReportDiff", true)[0]).Checked);
				Assert.Equal(5, ((NumericUpDown)form.Controls.Find("m_optSkipChars", true)[0]).Value);
			}
		}

		/// <summary>
		/// After Español is picked, the list lines are Spanish.
		/// </summary>
		[Fact]
		public void SpanishPickedGivesSpanishLines()
		{
			// Picking a language changes the thread's UI culture, so it is put back in finally to
			// keep later tests in English.
			CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
			string missing = TestForm.File("es", "") + ".missing";
			try
			{
				using (TestForm form = new TestForm())
				{
					((ComboBox)form.Controls.Find("m_selnCulture", true)[0].Controls[0]).SelectedItem = "Español";
					// The missing file goes first, so the not-found line names it.
					form.Compare(missing, TestForm.File("es", ""));
					Assert.Equal("No se encontró el fichero '" + missing + "'.\n", form.Lines());
				}
			}
			finally
			{
				Thread.CurrentThread.CurrentUICulture = culture;
			}
		}

		/// <summary>
		/// Stop, shown in the place of Search, ends the compare; the file read is shown.
		/// </summary>
		[Fact]
		public void StopEndsTheCompare()
		{
			string file1 = TestForm.File("stop1", "a\n");
			string file2 = TestForm.File("stop2", "a\n");
			using (TestForm form = new TestForm())
			{
				form.Show();
				form.StopOnRead = true;
				// Stop is clicked at the first file read: one pair counted, neither identical nor
				// different.
				Assert.EndsWith("|1 0 0 ", form.Search(file1, file2));
				Assert.Equal(file2, form.Controls.Find("m_lblCurrentFile", true)[0].Text);
			}
		}
	}
}
