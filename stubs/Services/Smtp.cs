// Stand-in for the SMTP server in the user's settings (Helper.SendEmailSMTP): an SMTP listener on 127.0.0.1, port
// SMTP_PORT (default 14325, less the HTTP port's distance from 14340), that takes each message and writes it to
// DATA/mail/N.eml, its attachments beside it in DATA/mail/N/. It answers HELO/EHLO, AUTH PLAIN and LOGIN, MAIL, RCPT,
// DATA, RSET, NOOP and QUIT.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace ServicesStandIn
{
	class Smtp : Service
	{
		static int count;

		public override string Path { get { return "/smtp/"; } }

		/// <summary>Lists the messages kept so far, one file name a line.</summary>
		public override void Handle(HttpListenerContext context, string path)
		{
			string folder = System.IO.Path.Combine(DataFolder, "mail");
			string[] files = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.eml") : new string[0];
			Array.Sort(files);
			Reply(context, 200, "text/plain", string.Join("\n", files));
		}

		public override void Start(string[] args)
		{
			// SMTP_PORT, or counted down from 14325 as the HTTP port counts up from 14340, so that two hosts don't collide.
			int port = int.Parse(Environment.GetEnvironmentVariable("SMTP_PORT") ?? (14325 - ((args.Length > 0 ? int.Parse(args[0]) : 14340) - 14340)).ToString());
			TcpListener listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			Console.WriteLine("smtp on 127.0.0.1:" + port);
			new Thread(() =>
			{
				while (true)
				{
					TcpClient client = listener.AcceptTcpClient();
					new Thread(() => Session(client)) { IsBackground = true }.Start();
				}
			}) { IsBackground = true }.Start();
		}

		static void Session(TcpClient client)
		{
			using (client)
			using (NetworkStream stream = client.GetStream())
			using (StreamReader reader = new StreamReader(stream, Encoding.ASCII))
			using (StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
			{
				writer.WriteLine("220 127.0.0.1 SMTP stand-in");
				string from = null, line;
				StringBuilder to = new StringBuilder();
				while ((line = reader.ReadLine()) != null)
				{
					string verb = line.Split(' ')[0].ToUpperInvariant();
					// EHLO and HELO leave any MAIL and RCPT already given in place, where SMTP has
					// them start a new transaction.
					if (verb == "EHLO")
						writer.Write("250-127.0.0.1\r\n250-AUTH PLAIN LOGIN\r\n250 8BITMIME\r\n");
					else if (verb == "HELO" || verb == "NOOP")
						writer.WriteLine("250 OK");
					else if (verb == "AUTH" && line.ToUpperInvariant().Contains("LOGIN"))
					{
						writer.WriteLine("334 VXNlcm5hbWU6");
						reader.ReadLine();
						writer.WriteLine("334 UGFzc3dvcmQ6");
						reader.ReadLine();
						writer.WriteLine("235 Authentication successful");
					}
					else if (verb == "AUTH")
					{
						if (line.Split(' ').Length < 3)
						{
							writer.WriteLine("334 ");
							reader.ReadLine();
						}
						writer.WriteLine("235 Authentication successful");
					}
					else if (verb == "MAIL")
					{
						from = line.Substring(line.IndexOf(':') + 1).Trim();
						to.Clear();
						writer.WriteLine("250 OK");
					}
					else if (verb == "RCPT")
					{
						if (from == null) { writer.WriteLine("503 MAIL first"); continue; }
						to.Append(to.Length > 0 ? ", " : "").Append(line.Substring(line.IndexOf(':') + 1).Trim());
						writer.WriteLine("250 OK");
					}
					else if (verb == "DATA")
					{
						if (to.Length == 0) { writer.WriteLine("503 RCPT first"); continue; }
						writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
						StringBuilder data = new StringBuilder();
						while ((line = reader.ReadLine()) != null && line != ".")
							data.Append(line.StartsWith("..") ? line.Substring(1) : line).Append("\r\n");
						// The message goes no further than the data folder and is never relayed to
						// its recipients.
						string name = Keep(from, to.ToString(), data.ToString());
						writer.WriteLine("250 OK queued as " + name);
						from = null;
						to.Clear();
					}
					else if (verb == "RSET")
					{
						from = null;
						to.Clear();
						writer.WriteLine("250 OK");
					}
					else if (verb == "QUIT")
					{
						writer.WriteLine("221 Bye");
						return;
					}
					else
						writer.WriteLine("502 Command not implemented");
				}
			}
		}

		/// <summary>Writes the message, with the envelope's sender and recipients on top, and its attachments.</summary>
		static string Keep(string from, string to, string data)
		{
			string folder = System.IO.Path.Combine(DataFolder, "mail");
			Directory.CreateDirectory(folder);
			string name = DateTime.UtcNow.ToString("yyyyMMddHHmmss") + "-" + Interlocked.Increment(ref count).ToString("0000");
			File.WriteAllText(System.IO.Path.Combine(folder, name + ".eml"), "X-Envelope-From: " + from + "\r\nX-Envelope-To: " + to + "\r\n" + data);
			Match boundary = Regex.Match(data, "boundary=\"?([^\";\r\n]+)\"?", RegexOptions.IgnoreCase);
			if (!boundary.Success)
				return name;
			foreach (string part in data.Split(new[] { "--" + boundary.Groups[1].Value }, StringSplitOptions.None))
			{
				int split = part.IndexOf("\r\n\r\n");
				if (split < 0)
					continue;
				string headers = Regex.Replace(part.Substring(0, split), "\r\n[ \t]+", " ");
				Match file = Regex.Match(headers, "(?:file)?name=\"?([^\";\r\n]+)\"?", RegexOptions.IgnoreCase);
				if (!file.Success || !Regex.IsMatch(headers, "Content-Transfer-Encoding:\\s*base64", RegexOptions.IgnoreCase))
					continue;
				Directory.CreateDirectory(System.IO.Path.Combine(folder, name));
				File.WriteAllBytes(System.IO.Path.Combine(folder, name, System.IO.Path.GetFileName(file.Groups[1].Value.Replace('\\', '/'))),
					Convert.FromBase64String(Regex.Replace(part.Substring(split), "\\s", "")));
			}
			return name;
		}
	}
}
