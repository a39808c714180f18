// Stands in for the WebDav.Client package: a WebDAV client over HttpClient with PROPFIND (listing a folder's resources).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace WebDav
{
	public class WebDavClientParams
	{
		public Uri BaseAddress { get; set; }
		public ICredentials Credentials { get; set; }
	}

	public class WebDavResource
	{
		/// <summary>The resource's path as the server gives it (decoded).</summary>
		public string Uri { get; set; }
		public bool IsCollection { get; set; }
	}

	public class PropfindResponse
	{
		public PropfindResponse(int statusCode, IReadOnlyCollection<WebDavResource> resources) { StatusCode = statusCode; Resources = resources; }
		public int StatusCode { get; }
		public bool IsSuccessful => StatusCode >= 200 && StatusCode < 300;
		public IReadOnlyCollection<WebDavResource> Resources { get; }
	}

	public class WebDavClient : IDisposable
	{
		static readonly XNamespace Dav = "DAV:";
		readonly HttpClient http;

		public WebDavClient(WebDavClientParams p)
		{
			http = new HttpClient(new HttpClientHandler { Credentials = p.Credentials, PreAuthenticate = p.Credentials != null });
			if (p.BaseAddress != null) http.BaseAddress = p.BaseAddress;
		}

		/// <summary>PROPFIND with Depth 1: the folder itself and its direct members.</summary>
		public async Task<PropfindResponse> Propfind(string requestUri)
		{
			// This stub asks the server only for resourcetype, so each resource carries just its
			// href and whether it is a collection. The package's WebDavResource also reports
			// properties such as content length and last-modified date.
			var request = new HttpRequestMessage(new HttpMethod("PROPFIND"), requestUri)
			{
				Content = new StringContent("<?xml version=\"1.0\" encoding=\"utf-8\"?><D:propfind xmlns:D=\"DAV:\"><D:prop><D:resourcetype/></D:prop></D:propfind>", Encoding.UTF8, "application/xml")
			};
			request.Headers.Add("Depth", "1");
			using (var response = await http.SendAsync(request).ConfigureAwait(false))
			{
				int status = (int)response.StatusCode;
				if (!response.IsSuccessStatusCode) return new PropfindResponse(status, new List<WebDavResource>());
				var doc = XDocument.Parse(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
				var resources = doc.Descendants(Dav + "response").Select(r =>
				{
					var prop = r.Descendants(Dav + "prop").FirstOrDefault();
					return new WebDavResource
					{
						Uri = System.Uri.UnescapeDataString((string)r.Element(Dav + "href") ?? ""),
						IsCollection = prop?.Element(Dav + "resourcetype")?.Element(Dav + "collection") != null
					};
				}).ToList();
				return new PropfindResponse(status, resources);
			}
		}

		public void Dispose() { http.Dispose(); }
	}
}
