// Stand-in for AT's web services (which can't be reached from here): an HTTP proxy on 127.0.0.1 that takes
// the library's CONNECT servicos.portaldasfinancas.gov.pt:NNN (http_proxy), speaks TLS with a certificate
// from the stand-in's CA (make-certs.sh), authenticates each SOAP request and dispatches it on its path to
// the ATService subclasses.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Xml;

namespace ATWebServices
{
	public class ATStandIn
	{
		public const string Host = "servicos.portaldasfinancas.gov.pt";
		public const string PfxPassword = "standin";

		TcpListener mListener;
		X509Certificate2 mServerCert;
		ATAuth mAuth;
		string mDataDir;
		readonly object mLock = new object();
		readonly HashSet<TcpClient> mClients = new HashSet<TcpClient>();
		readonly Dictionary<string, ATService> mServices = new Dictionary<string, ATService>(StringComparer.OrdinalIgnoreCase);

		public int Port { get; private set; }
		// Where to write one line per request (null: silent)
		public TextWriter Log { get; set; }
		public IEnumerable<ATService> Services { get { return mServices.Values.Distinct(); } }

		// The service instance of type T (to look at its state)
		public T Service<T>() where T : ATService
		{
			return Services.OfType<T>().FirstOrDefault();
		}

		// dataDir holds server.pfx, at.pfx (make-certs.sh) and users.txt; port 0 picks a free port
		public void Start(string dataDir, int port)
		{
			mDataDir = Path.GetFullPath(dataDir);
			mServerCert = new X509Certificate2(Path.Combine(mDataDir, "server.pfx"), PfxPassword, X509KeyStorageFlags.Exportable);
			mAuth = new ATAuth(new X509Certificate2(Path.Combine(mDataDir, "at.pfx"), PfxPassword, X509KeyStorageFlags.Exportable),
				Path.Combine(mDataDir, "users.txt"));
			// Every non-abstract ATService in the loaded assemblies (this one and, e.g., a test assembly)
			foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type[] types;
				try { types = asm.GetTypes(); }
				catch (ReflectionTypeLoadException ex) { types = ex.Types.Where(t => t != null).ToArray(); }
				catch (Exception) { continue; }
				foreach (Type t in types.Where(t => t.IsSubclassOf(typeof(ATService)) && !t.IsAbstract))
				{
					ATService svc = (ATService)Activator.CreateInstance(t);
					foreach (string p in svc.Paths)
					{
						if (mServices.ContainsKey(Normalize(p)))
							throw new InvalidOperationException(p + " is served by " + mServices[Normalize(p)].GetType() + " and " + t);
						mServices[Normalize(p)] = svc;
					}
				}
			}
			mListener = new TcpListener(IPAddress.Loopback, port);
			mListener.Start();
			Port = ((IPEndPoint)mListener.LocalEndpoint).Port;
			Thread t2 = new Thread(AcceptLoop) { IsBackground = true, Name = "ATStandIn" };
			t2.Start();
		}

		public void Stop()
		{
			TcpListener l = mListener;
			mListener = null;
			if (l != null) l.Stop();
			lock (mClients)
			{
				foreach (TcpClient c in mClients) c.Close();
				mClients.Clear();
			}
		}

		void AcceptLoop()
		{
			while (mListener != null)
			{
				TcpClient client;
				try { client = mListener.AcceptTcpClient(); }
				catch (Exception) { return; }
				lock (mClients) mClients.Add(client);
				ThreadPool.QueueUserWorkItem(_ => Serve(client));
			}
		}

		static string Normalize(string path)
		{
			int q = path.IndexOf('?');
			if (q >= 0) path = path.Substring(0, q);
			return "/" + path.Trim('/');
		}

		void Serve(TcpClient client)
		{
			using (client)
			{
				try
				{
					Stream stream = client.GetStream();
					string[] first = ReadHead(stream, out Dictionary<string, string> headers);
					if (first == null) return;
					if (first[0] == "CONNECT")
					{
						// target "host:port"
						string[] target = first[1].Split(':');
						int port;
						if (target.Length != 2 || !target[0].Equals(Host, StringComparison.OrdinalIgnoreCase) || !int.TryParse(target[1], out port))
						{
							WriteResponse(stream, 403, "Forbidden", "text/plain", "Only " + Host + " is served here.", false);
							return;
						}
						WriteRaw(stream, "HTTP/1.1 200 Connection established\r\n\r\n");
						SslStream ssl = new SslStream(stream, false);
						ssl.AuthenticateAsServer(mServerCert, false, SslProtocols.Tls12 | SslProtocols.Tls11 | SslProtocols.Tls, false);
						for (first = ReadHead(ssl, out headers); first != null; first = ReadHead(ssl, out headers))
						{
							if (!Exchange(ssl, first, headers, port, first[1])) break;
						}
						ssl.Dispose();
						return;
					}
					// Plain proxied request: "POST http://host:port/path HTTP/1.1"
					for (; first != null; first = ReadHead(stream, out headers))
					{
						Uri uri;
						if (!Uri.TryCreate(first[1], UriKind.Absolute, out uri) || !uri.Host.Equals(Host, StringComparison.OrdinalIgnoreCase))
						{
							WriteResponse(stream, 403, "Forbidden", "text/plain", "Only " + Host + " is served here.", false);
							return;
						}
						if (!Exchange(stream, first, headers, uri.Port, uri.PathAndQuery)) break;
					}
				}
				catch (Exception ex)
				{
					if (mListener != null) Trace("connection ended: " + ex.Message);
				}
				finally
				{
					lock (mClients) mClients.Remove(client);
				}
			}
		}

		// One request/response on the stream; false when the connection is to be closed
		bool Exchange(Stream stream, string[] first, Dictionary<string, string> headers, int port, string path)
		{
			string v;
			if (headers.TryGetValue("expect", out v) && v.Equals("100-continue", StringComparison.OrdinalIgnoreCase))
				WriteRaw(stream, "HTTP/1.1 100 Continue\r\n\r\n");
			byte[] body = new byte[headers.TryGetValue("content-length", out v) ? int.Parse(v) : 0];
			for (int got = 0, n; got < body.Length; got += n)
			{
				n = stream.Read(body, got, body.Length - got);
				if (n <= 0) return false;
			}
			bool keep = !(headers.TryGetValue("connection", out v) && v.Equals("close", StringComparison.OrdinalIgnoreCase))
				&& first[2] != "HTTP/1.0";

			ATService svc;
			if (first[0] != "POST" || !mServices.TryGetValue(Normalize(path), out svc))
			{
				WriteResponse(stream, 404, "Not Found", "text/plain", "No service at " + path, keep);
				Trace(first[0] + " " + port + path + " -> 404");
				return keep;
			}
			string who = "";
			try
			{
				ServiceRequest req = new ServiceRequest { Path = Normalize(path), Port = port, DataDir = mDataDir };
				req.SoapAction = headers.TryGetValue("soapaction", out v) ? v.Trim('"') : "";
				req.Envelope = new XmlDocument { PreserveWhitespace = true };
				try { req.Envelope.LoadXml(Encoding.UTF8.GetString(body).TrimStart('\uFEFF')); }
				catch (XmlException ex) { throw new SoapFaultException("soap:Client", "Pedido mal formado: " + ex.Message); }
				XmlElement soapBody = req.Envelope.DocumentElement.GetElementsByTagName("Body", ATService.SoapNs).Cast<XmlElement>().FirstOrDefault();
				req.Body = soapBody?.ChildNodes.OfType<XmlElement>().FirstOrDefault();
				if (req.Body == null) throw new SoapFaultException("soap:Client", "Pedido sem Body.");
				string answer;
				lock (mLock)
				{
					int version;
					req.Users = mAuth.Check(req.Envelope, out version);
					req.HeaderVersion = version;
					who = string.Join(",", req.Users.Select(kv => kv.Key + "=" + kv.Value));
					answer = ATService.SoapEnvelope(svc.Handle(req));
				}
				WriteResponse(stream, 200, "OK", "text/xml; charset=utf-8", answer, keep);
				Trace("POST " + port + path + " " + req.Body.LocalName + " " + who + " -> 200");
			}
			catch (SoapFaultException fault)
			{
				WriteResponse(stream, 500, "Internal Server Error", "text/xml; charset=utf-8", fault.ToEnvelope(), keep);
				Trace("POST " + port + path + " " + who + " -> fault: " + fault.Message);
			}
			catch (Exception ex)
			{
				WriteResponse(stream, 500, "Internal Server Error", "text/xml; charset=utf-8",
					new SoapFaultException("soap:Server", "Erro interno: " + ex.Message).ToEnvelope(), keep);
				Trace("POST " + port + path + " -> error: " + ex);
			}
			return keep;
		}

		void Trace(string line)
		{
			if (Log != null) lock (Log) Log.WriteLine(line);
		}

		// Request line split in three, and the headers (lower-case names); null at end of stream
		static string[] ReadHead(Stream stream, out Dictionary<string, string> headers)
		{
			headers = new Dictionary<string, string>();
			string line = ReadLine(stream);
			while (line != null && line.Length == 0) line = ReadLine(stream);
			if (line == null) return null;
			string[] first = line.Split(' ');
			if (first.Length != 3) throw new IOException("bad request line: " + line);
			for (string h = ReadLine(stream); !string.IsNullOrEmpty(h); h = ReadLine(stream))
			{
				int c = h.IndexOf(':');
				if (c > 0) headers[h.Substring(0, c).Trim().ToLowerInvariant()] = h.Substring(c + 1).Trim();
			}
			return first;
		}

		static string ReadLine(Stream stream)
		{
			List<byte> bytes = new List<byte>();
			for (int b = stream.ReadByte(); b != '\n'; b = stream.ReadByte())
			{
				if (b < 0) return bytes.Count == 0 ? null : Encoding.ASCII.GetString(bytes.ToArray());
				if (b != '\r') bytes.Add((byte)b);
			}
			return Encoding.ASCII.GetString(bytes.ToArray());
		}

		static void WriteRaw(Stream stream, string text)
		{
			byte[] b = Encoding.ASCII.GetBytes(text);
			stream.Write(b, 0, b.Length);
			stream.Flush();
		}

		static void WriteResponse(Stream stream, int code, string reason, string contentType, string body, bool keep)
		{
			byte[] b = Encoding.UTF8.GetBytes(body);
			byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + code + " " + reason + "\r\nContent-Type: " + contentType
				+ "\r\nContent-Length: " + b.Length + "\r\nConnection: " + (keep ? "keep-alive" : "close") + "\r\n\r\n");
			byte[] all = head.Concat(b).ToArray();
			stream.Write(all, 0, all.Length);
			stream.Flush();
		}
	}
}
