// Stand-in for the cataloging client's Connex.Client object; the client itself can't be had here.
// It holds a record's field lines (rows numbered from 1) with the cursor on one of them, and has
// just the members that TorraTra.Interface calls.
using System.Collections.Generic;
using System.Linq;

namespace Connex
{
	public class Client
	{
		private readonly IList<string> _lines;
		private readonly int[] _controlledRows;

		public Client(IList<string> lines, int cursorRow, params int[] controlledRows)
		{
			_lines = lines;
			CursorRow = cursorRow;
			_controlledRows = controlledRows;
		}

		public bool IsOnline { get; set; } = true;

		// 0: a WorldCat bibliographic record.
		public int ItemType { get; set; }

		public int CursorRow { get; set; }

		public bool GetFieldLineUnicode(short row, out string line)
		{
			bool inRecord = row >= 1 && row <= _lines.Count;
			line = inRecord ? _lines[row - 1] : string.Empty;
			return inRecord;
		}

		public bool IsHeadingControlled(int row)
		{
			return _controlledRows.Contains(row);
		}

		public void SetFieldLine(short row, string line)
		{
			_lines[row - 1] = line;
		}
	}
}
