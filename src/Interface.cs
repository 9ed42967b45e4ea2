/*
 * Takes the client's current field line, turns it into a small XML form, and lets the user pick an
 * entity whose URI is appended to that line. QueryEntitiesService drives the whole path: it finds
 * the default profile folder, reads session, institution and interface-language values from that
 * profile's XML files, and checks the client object. It then converts the field text through
 * AlaFontToUnicode and ConvertFromClientTextToXml and hands the result to the search dialog. Both
 * conversions rely on ItemsList, which pairs single ALA byte values with Unicode code points. The
 * static _currentLanguage reaches the dialog through GetLangCode, so it must be set before the
 * dialog is built.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace TorraTra
{
	/// <summary>
	/// Exposed to COM with an automatically generated dispatch interface, so script callers reach
	/// its public members by name at run time.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class Interface : IInterface
	{
		/// <summary>
		/// _sessionId, _instCode and _instNum are filled by GetProfileData and passed to the
		/// dialog; they live on the instance, so a later call on the same object keeps values it
		/// already found.
		/// </summary>
		private string _sessionId = string.Empty;

		private string _instCode = string.Empty;

		private string _instNum = string.Empty;

		/// <summary>
		/// Declared dynamic so the client's members are bound at run time; a member the passed
		/// object lacks raises a binder exception where it is used.
		/// </summary>
		private dynamic _connexClient;

		/// <summary>
		/// Ends with a backslash, so profile names and file names are appended to it directly.
		/// </summary>
		private string _profilePath = string.Empty;

		private string _profileName = string.Empty;

		private static readonly string _defaultLanguage = "en-us";

		/// <summary>
		/// Static, so one value is shared by every instance and read by the dialog through
		/// GetLangCode; it stays empty until QueryEntitiesService first runs.
		/// </summary>
		private static string _currentLanguage = string.Empty;

		public Interface()
		{
		}

		/// <summary>
		/// Returns -1 after showing a message when a check fails, 0 when the dialog is cancelled,
		/// and 1 after the chosen text is appended to the cursor's field line. The order matters:
		/// the profile name must be known before the profile files are read, and _currentLanguage
		/// must be set before the dialog's constructor reads it.
		/// </summary>
		public int QueryEntitiesService(object value)
		{
			// Profile.xml in this folder names the default profile, and the per-profile files sit
			// in a subfolder with that name.
			_profilePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\VELTARIX\\Connex\\Profiles\\";
			_profileName = GetDefaultProfileName(_profilePath + "Profile.xml");
			if (_profileName.Length == 0)
			{
				// An empty name, which includes the result of a missing or unreadable Profile.xml,
				// falls back to this folder name.
				_profileName = "MyProfile";
			}
			_connexClient = value;

			bool isOnline = false;
			// The first property access is guarded so that an object without IsOnline ends in a
			// message and -1 instead of an unhandled exception.
			try
			{
				isOnline = _connexClient.IsOnline;
			}
			catch
			{
				MessageBox.Show("Unable to initialize the VELTARIX Entities API.\r\n\r\nEnsure you passed a valid \"Connex.Client\" object.", "VELTARIX Entities", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return -1;
			}
			if (!isOnline)
			{
				MessageBox.Show("You must be logged on to Connexion in order to use this macro.", "VELTARIX Entities", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return -1;
			}

			int itemType = _connexClient.ItemType;
			// Only item types 0, 1 and 17 go on; any other value ends the call.
			if (itemType != 0 && itemType != 1 && itemType != 17)
			{
				MessageBox.Show("This macro is designed for WorldCat bibliographic records only.", "VELTARIX Entities", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return -1;
			}

			GetProfileData();
			GetOptionsData();
			// GetOptionsData can leave the language empty, for example when Options.xml is missing
			// on the first run, so the default is filled in here.
			if (string.IsNullOrEmpty(_currentLanguage))
			{
				_currentLanguage = _defaultLanguage;
			}

			int row = _connexClient.CursorRow;
			string fieldData = string.Empty;
			// The line text comes back through the out argument, and the return value reports
			// success; the same row is written back at the end.
			bool gotField = _connexClient.GetFieldLineUnicode((short)row, out fieldData);
			if (!gotField)
			{
				MessageBox.Show("Unable to determine the selected field to query.", "VELTARIX Entities", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return -1;
			}

			bool isControlled = _connexClient.IsHeadingControlled(row);
			if (isControlled)
			{
				MessageBox.Show("This functionality is not available for controlled fields.", "VELTARIX Entities", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return -1;
			}

			// The line is mapped from ALA bytes to Unicode before it is split; null means the text
			// was shorter than six characters or had no numeric tag.
			string fieldXml = ConvertFromClientTextToXml(AlaFontToUnicode(fieldData));
			if (fieldXml == null)
			{
				MessageBox.Show("This functionality requires a valid marc field.", "VELTARIX Entities", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return -1;
			}

			// Field XML and profile values go in through the dialog's properties before it is
			// shown modally.
			SearchInsertWorldCatEntityDlg dialog = new SearchInsertWorldCatEntityDlg
			{
				SelectedField = fieldXml,
				SessionID = _sessionId,
				InstCode = _instCode,
				InstNum = _instNum
			};
			if (dialog.ShowDialog() != DialogResult.OK)
			{
				return 0;
			}

			string resultingData = dialog.ResultingData;
			// The raw, unconverted line is kept, with trailing spaces removed and one space added;
			// a line 'X  ' and a result 'ß1 Y' give 'X ß1 Y'.
			_connexClient.SetFieldLine((short)row, fieldData.TrimEnd() + " " + resultingData);
			return 1;
		}

		/// <summary>
		/// Maps each byte of the text to one character: a byte found as an ALA code in ItemsList
		/// becomes that row's Unicode value, and any other byte becomes the character with the same
		/// number, so byte 65, which has no row, stays 'A'.
		/// </summary>
		private string AlaFontToUnicode(string sALA)
		{
			// Encoding.Default turns the string back into bytes so each one can be compared with
			// the table's ALA codes.
			byte[] bytes = Encoding.Default.GetBytes(sALA);
			string result = "";
			for (int index = 0; index < bytes.Length; index++)
			{
				ulong unicode = 0UL;
				// Spaces are never looked up, so byte 32 always passes through as a space.
				if (bytes[index] != 32)
				{
					unicode = (ulong)GetUnicodeFromALAFont(bytes[index]);
				}
				// A lookup result of 0 means no row matched, because GetUnicodeFromALAFont starts
				// from 0 and only changes the value on a match.
				if (unicode != 0UL)
				{
					// The cast to char keeps 16 bits, which holds every m_code in the table since
					// all are below 65536.
					result += ((char)unicode).ToString();
				}
				else
				{
					result += ((char)bytes[index]).ToString();
				}
			}
			// Numeric character references such as &#x00E9; are expanded only after the byte
			// mapping, so their ASCII digits pass through unchanged.
			result = DecodeNCRs(result);
			return result;
		}

		/// <summary>
		/// Replaces hexadecimal references of the form &amp;#x...; with the character they name and
		/// leaves all other text as it is. The semicolon is looked for at most five characters past
		/// '&amp;#x', so a reference can carry up to four digits: '&amp;#x00E9;' is decoded, while
		/// '&amp;#x1F600;' stays as text.
		/// </summary>
		private string DecodeNCRs(string sSrc)
		{
			int start = 0;
			string text = sSrc;
			while (start != -1 && start < text.Length)
			{
				start = text.IndexOf("&#x", start);
				if (start != -1)
				{
					int hexStart = start + 3;
					int position = hexStart;
					bool found = false;
					while (!found && position <= start + 7 && position < text.Length)
					{
						if (text[position] == ';')
						{
							found = true;
						}
						else
						{
							position++;
						}
					}
					int hexLength = position - hexStart;
					// At least two hex digits are required; "&#xA;" is left as text and scanning
					// resumes after the "&#x".
					if (found && hexLength >= 2)
					{
						string decoded = text.Substring(hexStart, hexLength);
						// The digits are not checked before this call, so text such as '&#xZZ;'
						// ends in a FormatException from Convert.ToUInt16.
						decoded = ((char)Convert.ToUInt16(decoded, 16)).ToString();
						// The removed length is the digits plus four, for "&#x" and ";"; for
						// "&#x41;" that is 2 + 4 = 6 characters, replaced by "A".
						text = text.Remove(start, hexLength + 4);
						text = text.Insert(start, decoded);
						// Scanning resumes just past the inserted character, so a decoded '&'
						// cannot begin a new reference with the text after it.
						start++;
					}
					else
					{
						// Moving past '&#x' keeps IndexOf from finding the same spot again and
						// looping forever.
						start = hexStart;
					}
				}
			}
			return text;
		}

		/// <summary>
		/// Linear search that stops at the first row whose ALA code matches, so rows sharing an ALA
		/// code resolve to the earlier one; returns 0 when no row matches.
		/// </summary>
		private long GetUnicodeFromALAFont(long lCode)
		{
			bool found = false;
			long unicode = 0L;
			for (int index = 0; index < ItemsList.Length && !found; index++)
			{
				if (ItemsList[index].m_ALACode == lCode)
				{
					found = true;
					unicode = ItemsList[index].m_code;
				}
			}
			return unicode;
		}

		/// <summary>
		/// Returns the Unicode value of the row whose ALA code is 223, the same character
		/// AlaFontToUnicode produces for byte 223, so converted text and the split in
		/// ConvertFromClientTextToXml agree. The table must hold that row; without it the index
		/// runs past the end and the access throws.
		/// </summary>
		private char SubfieldDelimiter
		{
			get
			{
				int index = 0;
				while (index < ItemsList.Length && ItemsList[index].m_ALACode != 223L)
				{
					index++;
				}
				return (char)ItemsList[index].m_code;
			}
		}

		/// <summary>
		/// Reads UserLogonInfo.xml as plain text lines rather than as XML, so each item must sit on
		/// one line with its value attribute before '/&gt;'. A missing or unreadable file leaves
		/// all three values as they were.
		/// </summary>
		private void GetProfileData()
		{
			string path = _profilePath + _profileName + "\\UserLogonInfo.xml";
			if (!File.Exists(path))
			{
				return;
			}
			string[] lines = new string[0];
			try
			{
				lines = File.ReadAllLines(path);
			}
			catch
			{
			}
			foreach (string line in lines)
			{
				// Stops once all three values are known; on a reused instance that happens before
				// the first line is examined.
				if (!string.IsNullOrEmpty(_sessionId) && !string.IsNullOrEmpty(_instCode) && !string.IsNullOrEmpty(_instNum))
				{
					break;
				}
				if (line.Contains("<item key=\"SessionID\"") || line.Contains("<item key=\"InstNum\"") || line.Contains("<item key=\"InstCode\""))
				{
					bool isInstNum = false;
					bool isInstCode = false;
					// Markers are tried in a fixed order: SessionID, then InstNum, then InstCode.
					// isInstNum is also set when the match is InstCode, which is why isInstCode is
					// tested first below.
					int position = line.IndexOf("<item key=\"SessionID\"");
					if (position == -1)
					{
						position = line.IndexOf("<item key=\"InstNum\"");
						isInstNum = true;
					}
					if (position == -1)
					{
						position = line.IndexOf("<item key=\"InstCode\"");
						isInstCode = true;
					}
					string text = line.Substring(position);
					position = text.IndexOf("/>");
					// Checks use > 0 because the text starts with '<item', so neither '/>' nor
					// 'value="' can be found at index 0.
					if (position > 0)
					{
						text = text.Substring(0, position);
						position = text.IndexOf("value=\"");
						if (position > 0)
						{
							// For '<item key="InstCode" value="ABC" />' the text is cut before
							// '/>' and after 'value="', leaving 'ABC" '; removing quotes and
							// trimming gives 'ABC'.
							text = text.Substring(position + 7).Replace("\"", "").Trim();
							if (isInstCode)
							{
								_instCode = text;
							}
							else if (isInstNum)
							{
								_instNum = text;
							}
							else
							{
								_sessionId = text;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns the code set by GetOptionsData, or empty before QueryEntitiesService has run;
		/// the dialog's constructor builds its culture from it.
		/// </summary>
		public static string GetLangCode()
		{
			return _currentLanguage;
		}

		/// <summary>
		/// Reads the InterfaceLanguage item from Options.xml with the same line-based parsing as
		/// GetProfileData, then maps a language name to a culture code. A missing file leaves the
		/// shared value untouched.
		/// </summary>
		private void GetOptionsData()
		{
			string path = _profilePath + _profileName + "\\Options.xml";
			if (!File.Exists(path))
			{
				return;
			}
			string[] lines = new string[0];
			try
			{
				lines = File.ReadAllLines(path);
			}
			catch
			{
			}
			foreach (string line in lines)
			{
				if (line.Contains("<item key=\"InterfaceLanguage\""))
				{
					int position = line.IndexOf("<item key=\"InterfaceLanguage\"");
					string text = line.Substring(position);
					position = text.IndexOf("/>");
					if (position > 0)
					{
						text = text.Substring(0, position);
						position = text.IndexOf("value=\"");
						if (position > 0)
						{
							text = text.Substring(position + 7).Replace("\"", "").Trim();
							_currentLanguage = text;
							break;
						}
					}
				}
			}
			// Any other non-empty value falls back to the default. Because the value is static, a
			// code stored by an earlier call, such as 'de', is not itself a listed name, so a
			// later call whose Options.xml has no language line resets it to 'en-us'.
			if (!string.IsNullOrEmpty(_currentLanguage))
			{
				switch (_currentLanguage)
				{
				case "German":
					_currentLanguage = "de";
					return;
				case "Japanese":
					_currentLanguage = "ja";
					return;
				case "Korean":
					_currentLanguage = "ko";
					return;
				case "Spanish":
					_currentLanguage = "es";
					return;
				case "Chinese (Simplified) Legacy":
					_currentLanguage = "zh-CHS";
					return;
				case "Chinese (Traditional) Legacy":
					_currentLanguage = "zh-CHT";
					return;
				}
				_currentLanguage = _defaultLanguage;
			}
		}

		/// <summary>
		/// Loads Profile.xml as XML and returns the value attribute of the ProfileXMLDefaultKey
		/// item inside the ProfileSettings section. A load or parse error, a missing section or
		/// item, or a missing attribute all give an empty string. With XmlResolver set to null,
		/// external resources such as a DTD are not resolved.
		/// </summary>
		private string GetDefaultProfileName(string fullPath)
		{
			string profileName = string.Empty;
			try
			{
				XmlDocument document = new XmlDocument();
				document.XmlResolver = null;
				document.Load(fullPath);
				XmlElement section = (XmlElement)document.SelectSingleNode("//section[@name='ProfileSettings']");
				XmlElement item = null;
				if (section != null)
				{
					item = (XmlElement)section.SelectSingleNode("item[@key='ProfileXMLDefaultKey']");
				}
				if (item != null)
				{
					profileName = item.GetAttribute("value");
				}
			}
			catch
			{
				profileName = "";
			}
			return profileName;
		}

		/// <summary>
		/// Reverses the ASCII bytes, then maps each one: digits 0-4 and 5-9 swap by adding or
		/// subtracting 5, letters rotate by 13 within their case, and the pairs '/' and ')', ':'
		/// and '=', '.' and '+' swap; all other bytes stay. Every mapping is its own inverse, so a
		/// second call restores ASCII input: 'ab1' becomes '6on', and '6on' becomes 'ab1'.
		/// </summary>
		public static string Reversuscate(string input)
		{
			string result = string.Empty;
			byte[] bytes = new ASCIIEncoding().GetBytes(input);
			Array.Reverse(bytes);
			foreach (byte b in bytes)
			{
				int code = b;
				if (code > 47 && code < 53)
				{
					code += 5;
				}
				else if (code > 52 && code < 58)
				{
					code -= 5;
				}
				else if ((code > 96 && code < 110) || (code > 64 && code < 78))
				{
					code += 13;
				}
				else if ((code > 109 && code < 123) || (code > 77 && code < 91))
				{
					code -= 13;
				}
				else if (code == 47)
				{
					code -= 6;
				}
				else if (code == 41)
				{
					code += 6;
				}
				else if (code == 58)
				{
					code += 3;
				}
				else if (code == 61)
				{
					code -= 3;
				}
				else if (code == 46)
				{
					code -= 3;
				}
				else if (code == 43)
				{
					code += 3;
				}
				result += ((char)code).ToString();
			}
			return result;
		}

		/// <summary>
		/// Splits a field line into a three-character numeric tag, two indicator characters and
		/// subfields, and builds a 'v'+tag element with i1 and i2 attributes and one 's'+code
		/// element per non-empty subfield. With D as the delimiter, '24510' + D + 'aTitle' + D +
		/// 'c' gives '&lt;v245 i1="1"
		/// i2="0"&gt;&lt;sa&gt;&lt;d&gt;Title&lt;/d&gt;&lt;/sa&gt;&lt;/v245&gt;', because the empty
		/// c subfield is dropped.
		/// </summary>
		public string ConvertFromClientTextToXml(string textData)
		{
			string trimmed = textData?.Trim();
			if (string.IsNullOrEmpty(trimmed) || trimmed.Length < 6)
			{
				return null;
			}
			string tag = trimmed.Substring(0, 3);
			int tagNumber;
			if (!int.TryParse(tag, out tagNumber))
			{
				return null;
			}
			string indicator1 = trimmed.Substring(3, 1);
			string indicator2 = trimmed.Substring(4, 1);
			string subfieldData = trimmed.Substring(5);
			// Tag and indicators are concatenated as they are; subfield data is escaped below, so
			// characters such as < or & reach the XML as entities.
			string xml = "<v" + tag + " i1=\"" + indicator1 + "\" i2=\"" + indicator2 + "\">";
			char delimiter = SubfieldDelimiter;
			if (!subfieldData.StartsWith(delimiter.ToString()))
			{
				// Text with no leading delimiter becomes subfield a; the added space disappears
				// again when the data is trimmed.
				subfieldData = delimiter.ToString() + "a " + subfieldData;
			}
			// RemoveEmptyEntries drops the empty piece before a leading delimiter and any piece
			// between two adjacent delimiters, so every remaining piece has a first character to
			// use as its code.
			string[] subfields = subfieldData.Split(new string[] { delimiter.ToString() }, StringSplitOptions.RemoveEmptyEntries);
			for (int index = 0; index < subfields.Length; index++)
			{
				string subfield = subfields[index];
				string code = subfield.Substring(0, 1);
				string data = subfield.Substring(1).Trim();
				if (!string.IsNullOrEmpty(data))
				{
					xml = xml + "<s" + code + "><d>" + System.Security.SecurityElement.Escape(data) + "</d></s" + code + ">";
				}
			}
			xml = xml + "</v" + tag + ">";
			return xml;
		}

		/// <summary>
		/// Each row is built as Item(code, ALA code, MARC code, description, combining); the
		/// lookups above match on the second number and return the first.
		/// </summary>
		private static Interface.Item[] ItemsList = new Interface.Item[]
		{
			new Interface.Item(769L, 226L, 226L, "Acute", true),
			new Interface.Item(230L, 181L, 181L, "ae, lowercase", false),
			new Interface.Item(198L, 165L, 165L, "AE, uppercase", false),
			new Interface.Item(700L, 174L, 174L, "Alif", false),
			new Interface.Item(699L, 176L, 176L, "Ayn", false),
			new Interface.Item(774L, 230L, 230L, "Breve", true),
			new Interface.Item(163L, 185L, 185L, "British pound", false),
			new Interface.Item(784L, 239L, 239L, "Candrabindu", true),
			new Interface.Item(807L, 240L, 240L, "Cedilla", true),
			new Interface.Item(778L, 234L, 234L, "Circle above letter", true),
			new Interface.Item(805L, 244L, 244L, "Circle below letter", true),
			new Interface.Item(770L, 227L, 227L, "Circumflex, non-spacing", true),
			new Interface.Item(94L, 94L, 94L, "Circumflex, spacing", false),
			new Interface.Item(169L, 202L, 195L, "Copyright mark", false),
			new Interface.Item(273L, 179L, 179L, "d with crossbar, lowercase", false),
			new Interface.Item(272L, 163L, 163L, "D with crossbar, uppercase", false),
			new Interface.Item(176L, 158L, 192L, "Degree sign", false),
			new Interface.Item(803L, 242L, 242L, "Dot below letter", true),
			new Interface.Item(183L, 168L, 168L, "Dot in center of line", false),
			new Interface.Item(779L, 238L, 238L, "Double acute", true),
			new Interface.Item(804L, 243L, 243L, "Double dot below letter", true),
			new Interface.Item(65058L, 250L, 250L, "Double tilde (left half)", true),
			new Interface.Item(65059L, 251L, 251L, "Double tilde (right half)", true),
			new Interface.Item(819L, 245L, 245L, "Double underscore", true),
			new Interface.Item(223L, 159L, 199L, "Eszett", false),
			new Interface.Item(240L, 186L, 186L, "Eth, lowercase", false),
			new Interface.Item(272L, 163L, 163L, "Eth, uppercase", false),
			new Interface.Item(8364L, 160L, 200L, "Euro sign", false),
			new Interface.Item(8718L, 252L, 252L, "Fill character", false),
			new Interface.Item(768L, 225L, 225L, "Grave, non-spacing", true),
			new Interface.Item(96L, 96L, 96L, "Grave, spacing", false),
			new Interface.Item(780L, 233L, 233L, "Hacek", true),
			new Interface.Item(787L, 254L, 254L, "High comma, centered", true),
			new Interface.Item(789L, 237L, 237L, "High comma, off-center", true),
			new Interface.Item(796L, 248L, 248L, "Inverted cedilla", true),
			new Interface.Item(161L, 201L, 198L, "Inverted exclamation point", false),
			new Interface.Item(191L, 200L, 197L, "Inverted question mark", false),
			new Interface.Item(322L, 177L, 177L, "l with slash, lowercase", false),
			new Interface.Item(321L, 161L, 161L, "L with slash, uppercase", false),
			new Interface.Item(123L, 123L, 123L, "Left curly bracket", false),
			new Interface.Item(806L, 247L, 247L, "Left hook", true),
			new Interface.Item(65056L, 235L, 235L, "Ligature (left half)", true),
			new Interface.Item(65057L, 236L, 236L, "Ligature (right half)", true),
			new Interface.Item(772L, 229L, 229L, "Macron", true),
			new Interface.Item(697L, 167L, 167L, "Miagkii znak", false),
			new Interface.Item(9837L, 169L, 169L, "Musical flat", false),
			new Interface.Item(9839L, 204L, 196L, "Musical sharp", false),
			new Interface.Item(417L, 188L, 188L, "o with hook, lowercase", false),
			new Interface.Item(416L, 172L, 172L, "O with hook, uppercase", false),
			new Interface.Item(248L, 178L, 178L, "o with slash, lowercase", false),
			new Interface.Item(216L, 162L, 162L, "O with slash, uppercase", false),
			new Interface.Item(339L, 182L, 182L, "oe, lowercase", false),
			new Interface.Item(338L, 166L, 166L, "OE, uppercase", false),
			new Interface.Item(8471L, 203L, 194L, "Phonogram copyright mark", false),
			new Interface.Item(177L, 171L, 171L, "Plus or minus", false),
			new Interface.Item(777L, 224L, 224L, "Pseudo question mark", true),
			new Interface.Item(125L, 125L, 125L, "Right curly bracket", false),
			new Interface.Item(808L, 241L, 241L, "Right hook", true),
			new Interface.Item(8467L, 190L, 193L, "Script l", false),
			new Interface.Item(450L, 223L, 31L, "Subfield delimiter", false),
			new Interface.Item(8320L, 144L, 144L, "Subscript 0", false),
			new Interface.Item(8321L, 145L, 145L, "Subscript 1", false),
			new Interface.Item(8322L, 146L, 146L, "Subscript 2", false),
			new Interface.Item(8323L, 147L, 147L, "Subscript 3", false),
			new Interface.Item(8324L, 148L, 148L, "Subscript 4", false),
			new Interface.Item(8325L, 149L, 149L, "Subscript 5", false),
			new Interface.Item(8326L, 150L, 150L, "Subscript 6", false),
			new Interface.Item(8327L, 151L, 151L, "Subscript 7", false),
			new Interface.Item(8328L, 152L, 152L, "Subscript 8", false),
			new Interface.Item(8329L, 153L, 153L, "Subscript 9", false),
			new Interface.Item(8333L, 154L, 154L, "Subscript left parenthesis", false),
			new Interface.Item(8331L, 156L, 156L, "Subscript minus", false),
			new Interface.Item(174L, 170L, 170L, "Subscript patent mark", false),
			new Interface.Item(8330L, 157L, 157L, "Subscript plus", false),
			new Interface.Item(8334L, 155L, 155L, "Subscript right parenthesis", false),
			new Interface.Item(775L, 231L, 231L, "Superior dot", true),
			new Interface.Item(8304L, 128L, 128L, "Superscript 0", false),
			new Interface.Item(185L, 129L, 129L, "Superscript 1", false),
			new Interface.Item(178L, 130L, 130L, "Superscript 2", false),
			new Interface.Item(179L, 131L, 131L, "Superscript 3", false),
			new Interface.Item(8308L, 132L, 132L, "Superscript 4", false),
			new Interface.Item(8309L, 133L, 133L, "Superscript 5", false),
			new Interface.Item(8310L, 134L, 134L, "Superscript 6", false),
			new Interface.Item(8311L, 135L, 135L, "Superscript 7", false),
			new Interface.Item(8312L, 136L, 136L, "Superscript 8", false),
			new Interface.Item(8313L, 137L, 137L, "Superscript 9", false),
			new Interface.Item(8317L, 138L, 138L, "Superscript left parenthesis", false),
			new Interface.Item(8315L, 141L, 141L, "Superscript minus", false),
			new Interface.Item(8314L, 140L, 140L, "Superscript plus", false),
			new Interface.Item(8318L, 139L, 139L, "Superscript right parenthesis", false),
			new Interface.Item(254L, 180L, 180L, "Thorn, lowercase", false),
			new Interface.Item(222L, 164L, 164L, "Thorn, uppercase", false),
			new Interface.Item(771L, 228L, 228L, "Tilde, non-spacing", true),
			new Interface.Item(126L, 126L, 126L, "Tilde, spacing", false),
			new Interface.Item(305L, 184L, 184L, "Turkish i without dot, lowercase", false),
			new Interface.Item(698L, 183L, 183L, "Tverdyi znak", false),
			new Interface.Item(432L, 189L, 189L, "u with hook, lowercase", false),
			new Interface.Item(431L, 173L, 173L, "U with hook, uppercase", false),
			new Interface.Item(776L, 232L, 232L, "Umlaut", true),
			new Interface.Item(818L, 246L, 246L, "Underscore, non-spacing", true),
			new Interface.Item(95L, 95L, 95L, "Underscore, spacing", false),
			new Interface.Item(814L, 249L, 249L, "Upadhmaniya", true)
		};

		/// <summary>
		/// Holds one row of ItemsList; its fields are public so the lookups can read them directly.
		/// </summary>
		private class Item
		{
			internal Item(long code, long alaCode, long MARCCode, string description, bool combining)
			{
				m_code = code;
				m_ALACode = alaCode;
				m_MARCCode = MARCCode;
				m_description = description;
				m_combining = combining;
			}

			public long m_code;

			public long m_ALACode;

			public long m_MARCCode;

			public string m_description;

			public bool m_combining;
		}
	}
}
