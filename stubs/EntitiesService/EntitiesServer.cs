// Stand-in for the linked-entities search web service: an HttpListener that answers each POSTed
// simpleEntitiesSearchRequest with a simpleEntitiesSearchResponse computed from the request and
// the rows of entities.tsv (type, label, description, uri).
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;
using EntitiesUISchema;
using Newtonsoft.Json;

namespace EntitiesService
{
	public sealed class EntitiesServer : IDisposable
	{
		private readonly HttpListener _listener = new HttpListener();
		private readonly string[][] _entities;

		private EntitiesServer(string prefix)
		{
			_entities = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "entities.tsv"), Encoding.UTF8)
				.Where(line => line.Length > 0)
				.Select(line => line.Split('\t'))
				.ToArray();
			_listener.Prefixes.Add(prefix);
			_listener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
		}

		/// <summary>Starts listening on the prefix, e.g. "http://127.0.0.1:8765/entities/".</summary>
		public static EntitiesServer Start(string prefix)
		{
			return new EntitiesServer(prefix);
		}

		public void Dispose()
		{
			_listener.Close();
		}

		private void Serve()
		{
			while (_listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = _listener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				string body;
				using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
				{
					body = reader.ReadToEnd();
				}
				byte[] answer = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(Search(JsonConvert.DeserializeObject<simpleEntitiesSearchRequest>(body))));
				context.Response.ContentType = "application/json; charset=utf-8";
				context.Response.OutputStream.Write(answer, 0, answer.Length);
				context.Response.Close();
			}
		}

		private simpleEntitiesSearchResponse Search(simpleEntitiesSearchRequest request)
		{
			clientSourceData source = request?.clientSourceData;
			if (string.IsNullOrEmpty(source?.entityAuthenticationData?.sessionId))
			{
				return new simpleEntitiesSearchResponse
				{
					statusCode = statusCode.UNAUTHORIZED,
					entitiesError = new[]
					{
						new entitiesError
						{
							statusCode = statusCode.UNAUTHORIZED,
							statusCodeSpecified = true,
							displayableMessage = new displayableMessage { text = "Your session is not valid. Log on to the client again, then search." }
						}
					}
				};
			}
			XElement field = DecodeField(source.base64EncodedFieldXml);
			if (field == null)
			{
				return new simpleEntitiesSearchResponse { statusCode = statusCode.BADREQUEST };
			}

			string type = EntityTypeOf(field.Name.LocalName.Substring(2));
			string query = request.activeQuery;
			if (string.IsNullOrEmpty(query))
			{
				XElement subfieldA = field.Element("sa");
				query = subfieldA == null ? string.Empty : subfieldA.Element("d").Value.TrimEnd(' ', '.', ',', ';', ':', '/');
			}
			string[] words = query.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
			string[][] matches = _entities
				.Where(row => row[0] == type && words.All(word => row[1].IndexOf(word, StringComparison.OrdinalIgnoreCase) >= 0))
				.ToArray();
			briefEntry[] page = matches.Skip(request.offset).Take(request.pageSize)
				.Select(row => new briefEntry { label = row[1], description = row[2], uri = row[3] })
				.ToArray();
			return new simpleEntitiesSearchResponse
			{
				statusCode = statusCode.OK,
				entityType = type == null ? null : new[] { new entityType { displayForm = type } },
				entityListData = new entityListData { briefEntry = page, hitCount = page.Length },
				totalMatches = matches.Length,
				activeQuery = query
			};
		}

		// The field XML as the helper writes it, <vTAG i1=".." i2=".."><sX><d>…</d></sX>…</vTAG>,
		// or null when the text is not such a field.
		private static XElement DecodeField(string base64EncodedFieldXml)
		{
			try
			{
				XElement field = XElement.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(base64EncodedFieldXml)));
				bool isField = Regex.IsMatch(field.Name.LocalName, "^v[0-9]{3}$")
					&& field.Attribute("i1") != null && field.Attribute("i2") != null
					&& field.Elements().All(subfield => Regex.IsMatch(subfield.Name.LocalName, "^s.$") && subfield.Element("d") != null);
				return isField ? field : null;
			}
			catch (Exception)
			{
				return null;
			}
		}

		// The entity type from the tag's last two digits.
		private static string EntityTypeOf(string lastTwoDigits)
		{
			switch (lastTwoDigits)
			{
				case "00": return "Person";
				case "10": return "Organization";
				case "11": return "Event";
				case "30": return "Work";
				case "50": return "Topic";
				case "51": return "Place";
				default: return null;
			}
		}
	}
}
