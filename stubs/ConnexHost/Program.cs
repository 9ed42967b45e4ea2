// Example host: does the cataloging client's part and no more. It loads a record (field lines in
// the client's text, subfield delimiter ß, other non-ASCII as &#xXXXX;), puts the cursor on the
// row given, hands the client object to the helper and prints the result and the record.
// Start: mono ConnexHost.exe record.txt ROW
using System;
using System.Collections.Generic;
using System.IO;

namespace ConnexHost
{
	public static class Program
	{
		[STAThread]
		public static int Main(string[] args)
		{
			if (args.Length != 2)
			{
				Console.Error.WriteLine("usage: ConnexHost.exe RECORD-FILE ROW");
				return 2;
			}
			List<string> record = new List<string>(File.ReadAllLines(args[0]));
			Connex.Client client = new Connex.Client(record, int.Parse(args[1]));

			int result = new TorraTra.Interface().QueryEntitiesService(client);

			Console.WriteLine("QueryEntitiesService returned " + result);
			record.ForEach(Console.WriteLine);
			return 0;
		}
	}
}
