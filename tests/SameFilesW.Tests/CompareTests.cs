using Xunit;

namespace Shell.NET.SameFilesW.Tests
{
	/// <summary>
	/// Comparing two files, with the options as the window hands them to the engine.
	/// </summary>
	public class CompareTests
	{
		/// <summary>
		/// Search says identical or different, lists the different files, and shows the statistics.
		/// </summary>
		[Fact]
		public void SearchSaysIdenticalOrDifferent()
		{
			string one = TestForm.File("one.txt", "Hello\nWorld\n");
			string same = TestForm.File("same.txt", "Hello\nWorld\n");
			string upper = TestForm.File("upper.txt", "HELLO\nWorld\n");
			using (TestForm form = new TestForm())
			{
				form.Show();
				// Dialog text, "|", then the file count, identical count and different count, each
				// followed by a space, as OnTick gathers them.
				Assert.Equal("The files '" + one + "' and '" + same + "' are identical.|1 1 0 ", form.Search(one, same));
				Assert.Equal("", form.Lines());
				Assert.Equal("The files '" + one + "' and '" + upper + "' are different.|1 0 1 ", form.Search(one, upper));
				Assert.Equal("Files '" + one + "' and '" + upper + "' are different.\n", form.Lines());
			}
		}

		/// <summary>
		/// Each line option turns a difference into a match; a missing line stays a difference.
		/// </summary>
		[Fact]
		public void LineOptionsMatchLines()
		{
			// Columns: option control, value set, second line of file 1, second line of file 2.
			// Two skipped fields turn both "  12 x rest" and "7 yy rest" into " rest"; three
			// skipped chars leave "rest".
			string[,] cases = {
				{"m_optIgnoreCase", "1", "Hello world", "hello WORLD"},
				{"m_optIgnoreSpaces", "1", "a b\tc", " abc"},
				{"m_optTrim", "1", "  a b ", "a b"},
				{"m_optSkipFields", "2", "  12 x rest", "7 yy rest"},
				{"m_optSkipChars", "3", "abcrest", "xyzrest"},
			};
			for (int i = 0; i < cases.GetLength(0); i++)
			{
				// The first lines are equal, so only the second line decides the result.
				string file1 = TestForm.File("a.txt", "same\n" + cases[i, 2] + "\n");
				string file2 = TestForm.File("b.txt", "same\n" + cases[i, 3] + "\n");
				using (TestForm form = new TestForm())
				{
					// Each form gets a new store, so the option starts unset and the lines differ.
					Assert.False(form.Compare(file1, file2), cases[i, 0]);
					form.Option(cases[i, 0], int.Parse(cases[i, 1]));
					Assert.True(form.Compare(file1, file2), cases[i, 0]);
					// The third file has one more line, which no line option can match.
					Assert.False(form.Compare(file1, TestForm.File("c.txt", "same\n" + cases[i, 3] + "\nmore\n")), cases[i, 0]);
				}
			}
		}

		/// <summary>
		/// Binary files compare byte by byte, without the line options.
		/// </summary>
		[Fact]
		public void BinaryComparesBytes()
		{
			string file1 = TestForm.File("bin1", "abc\r\n");
			using (TestForm form = new TestForm())
			{
				form.Option("m_optBinary", 1);
				// Set after binary: bytes are compared, so "ABC" still differs, as does "\n"
				// against "\r\n".
				form.Option("m_optIgnoreCase", 1);
				Assert.True(form.Compare(file1, TestForm.File("bin2", "abc\r\n")));
				Assert.False(form.Compare(file1, TestForm.File("bin3", "ABC\r\n")));
				Assert.False(form.Compare(file1, TestForm.File("bin4", "abc\n")));
			}
		}

		/// <summary>
		/// A missing file is listed as not found, and the files are not identical.
		/// </summary>
		[Fact]
		public void MissingFileIsListed()
		{
			// Only "x" is written; the path with ".missing" added never exists.
			string missing = TestForm.File("x", "") + ".missing";
			using (TestForm form = new TestForm())
			{
				Assert.False(form.Compare(TestForm.File("x", "x"), missing));
				Assert.Equal("File '" + missing + "' not found.\n", form.Lines());
			}
		}

		/// <summary>
		/// Different and identical files are listed only when their report option is checked.
		/// </summary>
		[Fact]
		public void ReportOptionsChooseTheLines()
		{
			string file1 = TestForm.File("r1", "a");
			string file2 = TestForm.File("r2", "b");
			using (TestForm form = new TestForm())
			{
				// Reverses the report options: the different pair adds no line, and the file
				// compared with itself adds one.
				form.Option("m_optReportDiff", 0);
				form.Option("m_optReportSame", 1);
				Assert.False(form.Compare(file1, file2));
				Assert.True(form.Compare(file1, file1));
				Assert.Equal("Files '" + file1 + "' and '" + file1 + "' are identical.\n", form.Lines());
			}
		}
	}
}
