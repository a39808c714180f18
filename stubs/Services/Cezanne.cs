// Stand-in for the Cezanne HR service (CezanneLink, at the settings CezanneURL / CezanneTestURL): under /cezanne/,
// a POST of an entity (Communications, Addresses) with Basic authentication keeps it in DATA/cezanne/SET/N.json
// and answers 201 with it; GET /cezanne/SET lists the kept entities as {"value":[...]}.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace ServicesStandIn
{
	class Cezanne : Service
	{
		static int count;

		public override string Path { get { return "/cezanne/"; } }

		public override void Handle(HttpListenerContext context, string path)
		{
			string set = path.Trim('/');
			if (set == "" || set.Contains("/") || set.Contains(".."))
			{
				Reply(context, 404, "application/json", "{\"error\":{\"message\":\"No entity set " + set + "\"}}");
				return;
			}
			string folder = System.IO.Path.Combine(DataFolder, "cezanne", set);
			if (context.Request.HttpMethod == "GET")
			{
				string[] files = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.json").OrderBy(f => f).ToArray() : new string[0];
				Reply(context, 200, "application/json", "{\"value\":[" + string.Join(",", files.Select(File.ReadAllText)) + "]}");
				return;
			}
			string authorization = context.Request.Headers["Authorization"] ?? "";
			string user = authorization.StartsWith("Basic ") ? Encoding.UTF8.GetString(Convert.FromBase64String(authorization.Substring(6))).Split(':')[0] : "";
			if (user == "")
			{
				Reply(context, 401, "application/json", "{\"error\":{\"message\":\"Authorization has been denied for this request.\"}}");
				return;
			}
			string body = ReadBody(context);
			Directory.CreateDirectory(folder);
			File.WriteAllText(System.IO.Path.Combine(folder, DateTime.UtcNow.ToString("yyyyMMddHHmmss") + "-" + Interlocked.Increment(ref count).ToString("0000") + "-" + new string(user.Where(char.IsLetterOrDigit).ToArray()) + ".json"), body);
			Reply(context, 201, "application/json", body);
		}
	}
}
