// Stand-in for the certificates server: serves one JSON file on the address and port given, with
// an ETag made, as static file servers make it, from the file's last write time and length; it
// answers 304 when If-None-Match matches and 404 while the file is missing.
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace CertificatesServer {
	public sealed class Server : IDisposable {
		readonly HttpListener listener = new HttpListener ();
		readonly string file;

		public Server (string address, int port, string file)
		{
			this.file = file;
			listener.Prefixes.Add ($"http://{address}:{port}/");
			listener.Start ();
			new Thread (Serve) { IsBackground = true }.Start ();
		}

		void Serve ()
		{
			while (listener.IsListening) {
				HttpListenerContext context;
				try {
					context = listener.GetContext ();
				} catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException) {
					return;
				}
				using HttpListenerResponse response = context.Response;
				var info = new FileInfo (file);
				if (!info.Exists) {
					response.StatusCode = 404;
					continue;
				}
				string eTag = $"\"{new DateTimeOffset (info.LastWriteTimeUtc).ToUnixTimeSeconds ():x}-{info.Length:x}\"";
				response.AddHeader ("ETag", eTag);
				if (context.Request.Headers ["If-None-Match"] == eTag) {
					response.StatusCode = 304;
					continue;
				}
				byte [] body = File.ReadAllBytes (file);
				response.ContentType = "application/json";
				response.ContentLength64 = body.Length;
				response.OutputStream.Write (body);
			}
		}

		public void Dispose () => listener.Close ();
	}
}
