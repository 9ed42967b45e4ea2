// Stand-in for the linked-entities search web service, which can't be had here. It answers the
// helper's JSON search requests (HostUI.SearchLinkedEntities) from entities.tsv beside it.
// Start: mono EntitiesService.exe [prefix], the prefix defaulting to HostUI's default base URI.
using System;
using System.Threading;
using VELTARIXCatalogingAIToolkit;

namespace EntitiesService
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			string prefix = args.Length > 0 ? args[0] : HostUI.DefaultEntitiesBaseURI;
			using (EntitiesServer.Start(prefix))
			{
				Console.WriteLine("Entities service stand-in listening on " + prefix);
				Thread.Sleep(Timeout.Infinite);
			}
		}
	}
}
