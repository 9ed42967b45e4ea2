/*
 * These tests read and write IniReader values in a new temporary file for each test, always
 * through a read whose default is "default". The assembly attribute below runs all tests of the
 * assembly one at a time, because they share TestEnvironment's TorraTra.ini, its profile folders
 * and the open forms of WinForms.
 */
using System.IO;
using VELTARIXCatalogingAIToolkit;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TorraTra.Tests
{
	public class IniReaderTests
	{
		private readonly string _file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ini");

		private string Read(string section, string key)
		{
			string value = null;
			IniReader.Read(section, key, "default", ref value, _file);
			return value;
		}

		[Fact]
		public void MissingFileSectionOrKeyGivesTheDefault()
		{
			// The file does not exist yet, so only the default can come back.
			Assert.Equal("default", Read("Options", "width"));
			IniReader.Write("Options", "width", "800", _file);
			Assert.Equal("default", Read("Other", "width"));
			Assert.Equal("default", Read("Options", "height"));
		}

		[Fact]
		public void WriteAddsAndReplacesValuesOfItsOwnSection()
		{
			// Writing "Other" first puts "[Options]" after it. Reading Other's width must then
			// stop at that header, and Options' width must not be taken from Other.
			IniReader.Write("Other", "width", "1", _file);
			IniReader.Write("Options", "width", "800", _file);
			Assert.Equal("800", Read("Options", "width"));
			IniReader.Write("Options", "width", "640", _file);
			Assert.Equal("640", Read("Options", "width"));
			Assert.Equal("1", Read("Other", "width"));
			// The second write replaces the line in place rather than adding another, and Other's
			// "width=1" does not start with "width=640".
			Assert.Single(File.ReadAllLines(_file), line => line.StartsWith("width=640"));
		}
	}
}
