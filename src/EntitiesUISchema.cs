/*
 * Plain data classes whose lower-case property names are also the JSON member names, because
 * Newtonsoft.Json writes and reads properties under their own names by default.
 * HostUI.SearchLinkedEntities serializes a request and deserializes the answer. A request nests
 * session and field data two levels down, and a response carries a status, errors, entity types
 * and one page of brief entries.
 */
namespace EntitiesUISchema
{
	// Request and response of the linked-entities search service, exchanged as JSON. A member
	// whose ...Specified flag is false is left out of the JSON.

	public class simpleEntitiesSearchRequest
	{
		public string activeQuery { get; set; }
		public int offset { get; set; }
		public bool offsetSpecified { get; set; }
		public int pageSize { get; set; }
		public bool pageSizeSpecified { get; set; }
		public clientSourceData clientSourceData { get; set; }
	}

	public class clientSourceData
	{
		public entityAuthenticationData entityAuthenticationData { get; set; }
		public string base64EncodedFieldXml { get; set; }
		public string uiLanguage { get; set; }
	}

	public class entityAuthenticationData
	{
		public string sessionId { get; set; }
		public string institutionCode { get; set; }
		public int institutionNumber { get; set; }
		public bool institutionNumberSpecified { get; set; }
	}

	public class simpleEntitiesSearchResponse
	{
		public statusCode statusCode { get; set; }
		public entitiesError[] entitiesError { get; set; }
		public entityType[] entityType { get; set; }
		public entityListData entityListData { get; set; }
		/// <summary>
		/// hitCount counts the entries of this page and totalMatches counts all matches of the
		/// query, so the last page of 23 matches at 10 per page gives 3 and 23.
		/// </summary>
		public int totalMatches { get; set; }
		public string activeQuery { get; set; }
	}

	public class entityType
	{
		public string displayForm { get; set; }
	}

	public class entityListData
	{
		public briefEntry[] briefEntry { get; set; }
		public int hitCount { get; set; }
	}

	public class briefEntry
	{
		public string label { get; set; }
		public string description { get; set; }
		public string uri { get; set; }
	}

	public class entitiesError
	{
		public displayableMessage displayableMessage { get; set; }
		public statusCode statusCode { get; set; }
		public bool statusCodeSpecified { get; set; }
	}

	public class displayableMessage
	{
		public string text { get; set; }
	}

	/// <summary>
	/// Without a converter, Newtonsoft.Json writes these as numbers (OK=0, BADREQUEST=3), so
	/// reordering them changes the JSON. A response that lacks statusCode reads as OK.
	/// </summary>
	public enum statusCode
	{
		OK,
		SYSTEMERROR,
		UNAUTHORIZED,
		BADREQUEST
	}
}
