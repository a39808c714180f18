// Stand-in host for the outside services that Cello and BrimeTro call, which can't be had here: one HTTP
// listener on 127.0.0.1, each service under a path of its own (a class derived from Service, found by
// reflection). What a service is sent is kept in memory or in the data folder.
// Usage: ServicesStandIn.exe [port=14340] [data folder=/tmp/cello-services]
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace ServicesStandIn
{
	abstract class Service
	{
		/// <summary>The folder where services keep what they are sent.</summary>
		public static string DataFolder;

		/// <summary>The path under which the service answers, e.g. "/ebury/".</summary>
		public abstract string Path { get; }

		/// <summary>Answers one request; path is the part of the URL after Path.</summary>
		public abstract void Handle(HttpListenerContext context, string path);

		/// <summary>Starts what the service needs beside the HTTP listener (e.g. a TCP port of its own).</summary>
		public virtual void Start(string[] args) { }

		protected static string ReadBody(HttpListenerContext context)
		{
			using (StreamReader reader = new StreamReader(context.Request.InputStream, context.Request.ContentEncoding ?? Encoding.UTF8))
				return reader.ReadToEnd();
		}

		protected static void Reply(HttpListenerContext context, int status, string contentType, string body)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(body ?? "");
			context.Response.StatusCode = status;
			context.Response.ContentType = contentType;
			context.Response.ContentLength64 = bytes.Length;
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.OutputStream.Close();
		}
	}

	static class Program
	{
		static int Main(string[] args)
		{
			int port = args.Length > 0 ? int.Parse(args[0]) : 14340;
			Service.DataFolder = args.Length > 1 ? args[1] : "/tmp/cello-services";
			Directory.CreateDirectory(Service.DataFolder);
			Service[] services = typeof(Program).Assembly.GetTypes()
				.Where(t => t.IsSubclassOf(typeof(Service)) && !t.IsAbstract)
				.Select(t => (Service)Activator.CreateInstance(t)).ToArray();
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			foreach (Service service in services)
				service.Start(args);
			Console.WriteLine("listening on 127.0.0.1:" + port);
			while (true)
			{
				HttpListenerContext context = listener.GetContext();
				ThreadPool.QueueUserWorkItem(_ => Serve(services, context));
			}
		}

		static void Serve(Service[] services, HttpListenerContext context)
		{
			string path = context.Request.Url.AbsolutePath;
			Service service = services.FirstOrDefault(s => path.StartsWith(s.Path, StringComparison.OrdinalIgnoreCase));
			try
			{
				if (service == null)
					throw new InvalidOperationException("No service at " + path);
				service.Handle(context, path.Substring(service.Path.Length));
			}
			catch (Exception e)
			{
				Console.WriteLine(path + ": " + e.Message);
				try { context.Response.StatusCode = 500; context.Response.Close(); } catch { }
			}
		}
	}
}
