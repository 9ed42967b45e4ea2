using System.Collections.Generic;
using System.Windows.Forms;
using Connex;
using Xunit;

namespace TorraTra.Tests
{
	/// <summary>The start: the client's macro hands QueryEntitiesService its client object.</summary>
	public class QueryEntitiesServiceTests
	{
		/// <summary>
		/// The line is in client text: ß is the subfield delimiter, &amp;#x00FC; stands for ü, and
		/// it ends with two spaces.
		/// </summary>
		private const string MuellerLine = "1001 \u00DFaM&#x00FC;ller.  ";

		/// <summary>
		/// Row 1 is a 100 field, row 2 a 245 field, and row 3 has no numeric tag.
		/// </summary>
		private readonly List<string> _record = new List<string> { MuellerLine, "24510\u00DFaDie Zauberfl&#x00F6;te.", "Note text" };

		public QueryEntitiesServiceTests()
		{
			TestEnvironment.ResetSettings();
			TestEnvironment.WriteProfile("Cataloger", "Cataloger", TestEnvironment.LogonItems);
		}

		private static int Query(object client, System.Func<System.Threading.Tasks.Task> script)
		{
			return Ui.Drive(() => new Interface().QueryEntitiesService(client), script);
		}

		[Fact]
		public void SelectWritesTheUriIntoTheLineAndCancelLeavesIt()
		{
			int result = Query(new Client(_record, 1), async () =>
			{
				SearchInsertWorldCatEntityDlg dialog = await Ui.Dialog();
				await Ui.Results(dialog, "Results 1-10 of 23");
				Ui.Find<DataGridView>(dialog, "EntitiesDataGridView").Rows[1].Selected = true;
				Ui.Find<Button>(dialog, "SelectEntityButton").PerformClick();
			});
			Assert.Equal(1, result);
			// The two trailing spaces become one before "ß1 " and the URI of grid row 1, E1002,
			// are appended.
			Assert.Equal("1001 \u00DFaM&#x00FC;ller. \u00DF1 https://entities.example.org/person/E1002", _record[0]);

			_record[0] = MuellerLine;
			result = Query(new Client(_record, 1), async () =>
			{
				SearchInsertWorldCatEntityDlg dialog = await Ui.Dialog();
				await Ui.Results(dialog, "Results 1-10 of 23");
				Ui.Find<Button>(dialog, "IDCANCEL").PerformClick();
			});
			Assert.Equal(0, result);
			Assert.Equal(MuellerLine, _record[0]);
		}

		/// <summary>
		/// One case per refusal, in this order: an object that is not a Connex.Client, offline, an
		/// item type other than 0, a cursor row beyond this two-line record, a controlled heading
		/// on row 1, and row 2 without a valid tag.
		/// </summary>
		public static IEnumerable<object[]> Refusals()
		{
			List<string> record = new List<string> { MuellerLine, "Note text" };
			yield return new object[] { new object(), "Unable to initialize the VELTARIX Entities API.\r\n\r\nEnsure you passed a valid \"Connex.Client\" object." };
			yield return new object[] { new Client(record, 1) { IsOnline = false }, "You must be logged on to Connexion in order to use this macro." };
			yield return new object[] { new Client(record, 1) { ItemType = 2 }, "This macro is designed for WorldCat bibliographic records only." };
			yield return new object[] { new Client(record, 3), "Unable to determine the selected field to query." };
			yield return new object[] { new Client(record, 1, 1), "This functionality is not available for controlled fields." };
			yield return new object[] { new Client(record, 2), "This functionality requires a valid marc field." };
		}

		[Theory]
		[MemberData(nameof(Refusals))]
		public void RefusalsShowTheirMessageAndReturnMinusOne(object client, string expected)
		{
			string message = null;
			Assert.Equal(-1, Query(client, async () => message = await Ui.CloseMessageBox()));
			Assert.Equal(expected, message);
			// A refusal must not touch the field line.
			if (client is Client connexClient)
			{
				connexClient.GetFieldLineUnicode(1, out string line);
				Assert.Equal(MuellerLine, line);
			}
		}

		[Theory]
		[InlineData("German", "de")]
		[InlineData("Klingon", "en-us")]
		public void TheInterfaceLanguageOfOptionsXmlIsUsed(string language, string code)
		{
			TestEnvironment.WriteProfile("Cataloger", "Cataloger", TestEnvironment.LogonItems, language);
			// Row 9 lies outside the record, so the call ends in a refusal message without a
			// search. The test only needs the profile to have been read.
			Query(new Client(_record, 9), async () => await Ui.CloseMessageBox());
			Assert.Equal(code, Interface.GetLangCode());
		}

		[Fact]
		public void WithoutProfileXmlMyProfileIsRead()
		{
			// Without Profile.xml, the profile folder MyProfile is used, and the search still gets
			// a session.
			TestEnvironment.WriteProfile(null, "MyProfile", TestEnvironment.LogonItems);
			int result = Query(new Client(_record, 1), async () =>
			{
				SearchInsertWorldCatEntityDlg dialog = await Ui.Dialog();
				await Ui.Results(dialog, "Results 1-10 of 23");
				Ui.Find<Button>(dialog, "IDCANCEL").PerformClick();
			});
			Assert.Equal(0, result);
		}

		[Fact]
		public void WithoutSessionIdTheServiceAsksToLogOn()
		{
			TestEnvironment.WriteProfile("Cataloger", "Cataloger", "<item key=\"InstCode\" value=\"EXMPL\" />\n");
			string message = null;
			Assert.Equal(0, Query(new Client(_record, 1), async () => message = await Ui.CloseMessageBox()));
			Assert.Equal("Your session is not valid. Log on to the client again, then search.", message);
		}
	}
}
