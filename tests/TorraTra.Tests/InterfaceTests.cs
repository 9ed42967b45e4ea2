/*
 * These tests check the field conversion and the string transform of Interface. A line is a
 * three-digit tag, two indicator characters, then data split at each subfield delimiter into
 * <sX><d>…</d></sX> elements, with XML escaping. Data before the first delimiter counts as
 * subfield a. A non-numeric tag, or a line too short once trimmed, gives null. Reversuscate must
 * be its own inverse.
 */
using Xunit;

namespace TorraTra.Tests
{
	public class InterfaceTests
	{
		// The subfield delimiter after the client's bytes went through the ALA table.
		private const string D = "\u01C2";

		[Fact]
		public void ConvertFromClientTextToXmlSplitsSubfields()
		{
			// The last delimiter carries only "q" and a space, and no sq element appears in the
			// expected XML.
			string xml = new Interface().ConvertFromClientTextToXml("1001 " + D + "aM\u00FCller, Anna," + D + "d1901-1980." + D + "q ");
			Assert.Equal("<v100 i1=\"1\" i2=\" \"><sa><d>M\u00FCller, Anna,</d></sa><sd><d>1901-1980.</d></sd></v100>", xml);
		}

		[Fact]
		public void ConvertFromClientTextToXmlGivesSubfieldAToDataWithoutDelimiter()
		{
			Assert.Equal("<v245 i1=\"1\" i2=\"0\"><sa><d>Title</d></sa></v245>", new Interface().ConvertFromClientTextToXml("24510Title"));
		}

		[Fact]
		public void ConvertFromClientTextToXmlEscapesSubfieldData()
		{
			Assert.Equal("<v245 i1=\"1\" i2=\"0\"><sa><d>Tom &amp; Jerry &lt;3&gt;</d></sa></v245>", new Interface().ConvertFromClientTextToXml("24510Tom & Jerry <3>"));
		}

		[Fact]
		public void ConvertFromClientTextToXmlRefusesANonNumericTag()
		{
			Assert.Null(new Interface().ConvertFromClientTextToXml("Note text"));
		}

		[Fact]
		public void ConvertFromClientTextToXmlRefusesALineTooShortOnceTrimmed()
		{
			// Trimmed, the line is "1001", four characters, too few for a tag and two indicators.
			Assert.Null(new Interface().ConvertFromClientTextToXml("  1001  "));
		}

		[Fact]
		public void ReversuscateShiftsAndReversesAndUndoesItself()
		{
			// Each test compares against a fixed output and checks that applying the transform
			// twice returns the input.
			Assert.Equal(")6oN", Interface.Reversuscate("Ab1/"));
			const string input = "http://host.example/a=1+b.Z9";
			Assert.Equal(input, Interface.Reversuscate(Interface.Reversuscate(input)));
		}
	}
}
