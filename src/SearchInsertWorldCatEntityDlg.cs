using System.CodeDom;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace TorraTra
{
	// Token: 0x02000005 RID: 5
	public partial class SearchInsertWorldCatEntityDlg : Form
	{
		
		// Token: 0x0400001F RID: 31
		private string _sessionId = string.Empty;

		// Token: 0x04000020 RID: 32
		private string _instCode = string.Empty;

		// Token: 0x04000021 RID: 33
		private string _instNum = string.Empty;

		// Token: 0x04000022 RID: 34
		private string _selectedField = string.Empty;


		// Token: 0x0400003A RID: 58
		private string _resultingData = string.Empty;

		// Token: 0x0400003B RID: 59
		private string _langCode = "en-us";

		// Token: 0x0400003C RID: 60
		private static readonly string _defaultLanguage = "en-us";

		// Token: 0x0400003D RID: 61
		private static string _currentLanguage = string.Empty;

		// Token: 0x02000006 RID: 6
		private class Item
		{
			// Token: 0x06000050 RID: 80 RVA: 0x00003972 File Offset: 0x00001B72
			internal Item(long code, long alaCode, long MARCCode, string description, bool combining)
			{
				m_code = code;
				m_ALACode = alaCode;
				m_MARCCode = MARCCode;
				m_description = description;
				m_combining = combining;
			}

			// Token: 0x0400003E RID: 62
			public long m_code;

			// Token: 0x0400003F RID: 63
			public long m_ALACode;

			// Token: 0x04000040 RID: 64
			public long m_MARCCode;

			// Token: 0x04000041 RID: 65
			public string m_description;

			// Token: 0x04000042 RID: 66
			public bool m_combining;
		}
	}
}
