// Stand-in for the certificates server: CertificatesServer ADDRESS PORT FILE
using System;
using System.Threading;

using var server = new CertificatesServer.Server (args [0], int.Parse (args [1]), args [2]);
Console.WriteLine ($"Serving {args [2]} on http://{args [0]}:{args [1]}/");
Thread.Sleep (Timeout.Infinite);
