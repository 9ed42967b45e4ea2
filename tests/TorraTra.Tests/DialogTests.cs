using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TorraTra.Tests
{
	/// <summary>The search dialog's jobs against the entities service stand-in.</summary>
	public class DialogTests
	{
		private const string MuellerField = "<v100 i1=\"1\" i2=\" \"><sa><d>M\u00FCller.</d></sa></v100>";

		private static SearchInsertWorldCatEntityDlg NewDialog(string sessionId = "session-1")
		{
			return new SearchInsertWorldCatEntityDlg { SelectedField = MuellerField, SessionID = sessionId, InstCode = "EXMPL", InstNum = "12345" };
		}

		public DialogTests()
		{
			// xUnit builds a new instance for every test, so saved page sizes or window sizes
			// never carry over from one test to the next.
			TestEnvironment.ResetSettings();
		}

		[Fact]
		public void FirstSearchFromTheFieldThenPaging()
		{
			SearchInsertWorldCatEntityDlg dialog = NewDialog();
			DialogResult result = Ui.Drive(dialog.ShowDialog, async () =>
			{
				DataGridView grid = Ui.Find<DataGridView>(dialog, "EntitiesDataGridView");
				Button first = Ui.Find<Button>(dialog, "FirstPageButton"), previous = Ui.Find<Button>(dialog, "PreviousPageButton");
				Button next = Ui.Find<Button>(dialog, "NextPageButton"), last = Ui.Find<Button>(dialog, "LastPageButton");
				// 23 matches at 10 per page make three pages: 1-10, 11-20 and 21-23.
				await Ui.Results(dialog, "Results 1-10 of 23");
				Assert.Equal("Person", Ui.Find<Label>(dialog, "EntityLabel").Text);
				Assert.Equal("M\u00FCller", Ui.Find<TextBox>(dialog, "SearchEntityTermsTextBox").Text);
				Assert.Equal(10, grid.RowCount);
				Assert.Equal("M\u00FCller, Anna, 1901-1980", grid[0, 0].Value);
				Assert.Equal("https://entities.example.org/person/E1001", grid[1, 0].Value);
				Assert.Equal("Painter", grid[2, 0].Value);
				Assert.False(first.Enabled || previous.Enabled);

				next.PerformClick();
				await Ui.Results(dialog, "Results 11-20 of 23");
				Assert.True(first.Enabled && previous.Enabled && next.Enabled && last.Enabled);
				last.PerformClick();
				// Last jumps straight to offset 20, leaving 23 - 20 = 3 rows.
				await Ui.Results(dialog, "Results 21-23 of 23");
				Assert.Equal(3, grid.RowCount);
				Assert.False(next.Enabled || last.Enabled);
				previous.PerformClick();
				await Ui.Results(dialog, "Results 11-20 of 23");
				first.PerformClick();
				await Ui.Results(dialog, "Results 1-10 of 23");

				// The first PageDown only moves the selection to the page's last row, row 9. A
				// second PageDown on that row loads the next page.
				Ui.Raise(grid, "OnKeyDown", new KeyEventArgs(Keys.PageDown));
				Assert.True(grid.Rows[9].Selected);
				Ui.Raise(grid, "OnKeyDown", new KeyEventArgs(Keys.PageDown));
				await Ui.Results(dialog, "Results 11-20 of 23");
				Ui.Find<Button>(dialog, "IDCANCEL").PerformClick();
			});
			Assert.Equal(DialogResult.Cancel, result);
		}

		[Fact]
		public void PageSizeReloadsFromTheFirstPage()
		{
			SearchInsertWorldCatEntityDlg dialog = NewDialog();
			Ui.Drive(dialog.ShowDialog, async () =>
			{
				await Ui.Results(dialog, "Results 1-10 of 23");
				Ui.Find<Button>(dialog, "NextPageButton").PerformClick();
				await Ui.Results(dialog, "Results 11-20 of 23");
				// Changing the page size starts again at offset 0, so the results read 1-23 rather
				// than continuing from 11. Index 1 is a size that holds all 23 rows.
				Ui.Find<ComboBox>(dialog, "PageSizeComboBox").SelectedIndex = 1;
				await Ui.Results(dialog, "Results 1-23 of 23");
				Assert.Equal(23, Ui.Find<DataGridView>(dialog, "EntitiesDataGridView").RowCount);
				Ui.Find<Button>(dialog, "IDCANCEL").PerformClick();
			});
		}

		[Fact]
		public void TypedSearchWithEnterThenReset()
		{
			SearchInsertWorldCatEntityDlg dialog = NewDialog();
			Ui.Drive(dialog.ShowDialog, async () =>
			{
				TextBox box = Ui.Find<TextBox>(dialog, "SearchEntityTermsTextBox");
				Button search = Ui.Find<Button>(dialog, "SearchButton");
				DataGridView grid = Ui.Find<DataGridView>(dialog, "EntitiesDataGridView");
				await Ui.Results(dialog, "Results 1-10 of 23");
				box.Text = "schmidt";
				Ui.Raise(box, "OnKeyDown", new KeyEventArgs(Keys.Return));
				await Ui.Results(dialog, "Results 1-3 of 3");
				Assert.Equal("Schmidt, Helmut, 1918-2015", grid[0, 0].Value);
				Assert.False(Ui.Find<Button>(dialog, "NextPageButton").Enabled);

				// Reset clears the box, the grid and the label without a request. The Search
				// button stays disabled until the box has text again.
				Ui.Find<Button>(dialog, "ResetButton").PerformClick();
				Assert.Equal("No results", Ui.Find<Label>(dialog, "SearchResultLabel").Text);
				Assert.Equal("", box.Text);
				Assert.Equal(0, grid.RowCount);
				Assert.False(search.Enabled);

				box.Text = "Anna";
				Assert.True(search.Enabled);
				search.PerformClick();
				await Ui.Results(dialog, "Results 1-1 of 1");
				Ui.Find<Button>(dialog, "IDCANCEL").PerformClick();
			});
		}

		[Fact]
		public void ClickOnALabelHandsOnlyAWebUriToProcessStart()
		{
			SearchInsertWorldCatEntityDlg dialog = NewDialog();
			Ui.Drive(dialog.ShowDialog, async () =>
			{
				// The text is typed before the opening search ends, yet the first results are
				// still the 23 from the field. Only the click at the next step searches "Schmidt".
				Ui.Find<TextBox>(dialog, "SearchEntityTermsTextBox").Text = "Schmidt";
				await Ui.Results(dialog, "Results 1-10 of 23");
				Ui.Find<Button>(dialog, "SearchButton").PerformClick();
				await Ui.Results(dialog, "Results 1-3 of 3");
				DataGridView grid = Ui.Find<DataGridView>(dialog, "EntitiesDataGridView");
				// Row 2's URI is a urn: nothing is started.
				Ui.Raise(grid, "OnCellContentClick", new DataGridViewCellEventArgs(0, 2));
				// Row 0's is https: it reaches Process.Start, which can't open URLs under Mono.
				TargetInvocationException started = Assert.Throws<TargetInvocationException>(() => Ui.Raise(grid, "OnCellContentClick", new DataGridViewCellEventArgs(0, 0)));
				Assert.IsType<Win32Exception>(started.InnerException);
				Assert.Contains("Process.Start", started.InnerException.StackTrace);
				Ui.Find<Button>(dialog, "IDCANCEL").PerformClick();
			});
		}

		[Fact]
		public void SelectGivesTheUriAndSavesTheSettings()
		{
			SearchInsertWorldCatEntityDlg dialog = NewDialog();
			DialogResult result = Ui.Drive(dialog.ShowDialog, async () =>
			{
				await Ui.Results(dialog, "Results 1-10 of 23");
				Ui.Find<ComboBox>(dialog, "PageSizeComboBox").SelectedIndex = 1;
				await Ui.Results(dialog, "Results 1-23 of 23");
				// With all 23 rows on one page, row 12 is the thirteenth match, E1013.
				Ui.Find<DataGridView>(dialog, "EntitiesDataGridView").Rows[12].Selected = true;
				Ui.Find<Button>(dialog, "SelectEntityButton").PerformClick();
			});
			Assert.Equal(DialogResult.OK, result);
			// The result is the client-text subfield delimiter ß, the subfield code 1, a space and
			// the URI. QueryEntitiesService appends this to the field line.
			Assert.Equal("\u00DF1 https://entities.example.org/person/E1013", dialog.ResultingData);
			string[] settings = File.ReadAllLines(TestEnvironment.OptionsFile);
			// Selecting stores the page size index and the window size in TorraTra.ini.
			Assert.Contains("pagesizeindex=1", settings);
			Assert.Contains("width=" + dialog.Width, settings);
			Assert.Contains("height=" + dialog.Height, settings);

			// The next dialog opens with that page size; Enter in the grid selects too.
			SearchInsertWorldCatEntityDlg next = NewDialog();
			result = Ui.Drive(next.ShowDialog, async () =>
			{
				// The second dialog reads page size index 1 back from TorraTra.ini, so its first
				// results already cover all 23 rows.
				await Ui.Results(next, "Results 1-23 of 23");
				Assert.Equal(1, Ui.Find<ComboBox>(next, "PageSizeComboBox").SelectedIndex);
				DataGridView grid = Ui.Find<DataGridView>(next, "EntitiesDataGridView");
				grid.Rows[1].Selected = true;
				Ui.Raise(grid, "OnKeyDown", new KeyEventArgs(Keys.Return));
			});
			Assert.Equal(DialogResult.OK, result);
			Assert.Equal("\u00DF1 https://entities.example.org/person/E1002", next.ResultingData);
		}

		[Fact]
		public void ServiceErrorsShowTheirMessageAndCloseWithoutSaving()
		{
			SearchInsertWorldCatEntityDlg dialog = NewDialog(sessionId: "");
			string message = null;
			DialogResult result = Ui.Drive(dialog.ShowDialog, async () => message = await Ui.CloseMessageBox());
			Assert.Equal("Your session is not valid. Log on to the client again, then search.", message);
			Assert.NotEqual(DialogResult.OK, result);

			// FreePort releases the port it finds, so nothing listens there. The request fails,
			// SearchLinkedEntities returns null and the dialog shows its own message.
			TestEnvironment.ResetSettings("http://127.0.0.1:" + TestEnvironment.FreePort() + "/entities/");
			dialog = NewDialog();
			result = Ui.Drive(dialog.ShowDialog, async () => message = await Ui.CloseMessageBox());
			Assert.Equal("The entities service could not be reached or gave no answer. Please try again later.", message);
			Assert.NotEqual(DialogResult.OK, result);
			// ResetSettings wrote no width line, so its absence shows that closing after an error
			// saves no settings.
			Assert.DoesNotContain(File.ReadAllLines(TestEnvironment.OptionsFile), line => line.StartsWith("width"));
		}
	}
}
