using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using EntitiesUISchema;
using Newtonsoft.Json;

namespace VELTARIXCatalogingAIToolkit
{
	/// <summary>
	/// Talks to the linked-entities web service for the search dialog.
	/// </summary>
	public static class HostUI
	{
		// Where the entities service listens unless TorraTra.ini gives _baseURIOverride; the
		// service stand-in (stubs/EntitiesService) listens here by default.
		public const string DefaultEntitiesBaseURI = "http://127.0.0.1:8765/entities/";

		private static readonly HttpClient _httpClient = new HttpClient();

		/// <summary>
		/// POSTs the request as JSON and returns the service's answer, or null when the service
		/// can't be reached or its answer isn't a search response.
		/// </summary>
		public static async Task<simpleEntitiesSearchResponse> SearchLinkedEntities(simpleEntitiesSearchRequest request, string baseURIOverride)
		{
			string baseURI = string.IsNullOrEmpty(baseURIOverride) ? DefaultEntitiesBaseURI : baseURIOverride;
			try
			{
				StringContent content = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");
				using (HttpResponseMessage response = await _httpClient.PostAsync(baseURI, content).ConfigureAwait(false))
				{
					string json = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
					return JsonConvert.DeserializeObject<simpleEntitiesSearchResponse>(json);
				}
			}
			catch (Exception)
			{
				return null;
			}
		}
	}
}
