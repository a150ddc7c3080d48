// Stand-in for the two servers that the app talks to, on loopback: the licence server
// (/cracker.php), which always refuses with "0", and the registration server, which keeps each
// form posted to any other path and answers with what it kept. Point the app at it with the
// environment variable WWW_SERVER set to Url.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Web;

namespace UnityStandIn
{
    public sealed class Servers : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();

        /// <summary>Each registration's posted fields, in the order they came.</summary>
        public List<Dictionary<string, string>> Registrations { get; } = new List<Dictionary<string, string>>();

        public string Url { get; }

        /// <summary>Starts listening on 127.0.0.1 at port, or at a free port when port is 0.</summary>
        public Servers(int port)
        {
            if (port == 0)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Url = "http://127.0.0.1:" + port;
            listener.Prefixes.Add(Url + "/");
            listener.Start();
            Task.Run(Serve);
        }

        private async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync();
                }
                catch (Exception) when (!listener.IsListening)
                {
                    return;
                }
                string answer;
                if (context.Request.Url.AbsolutePath == "/cracker.php")
                {
                    answer = "0";
                }
                else if (context.Request.HttpMethod == "POST")
                {
                    string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                    var form = HttpUtility.ParseQueryString(body);
                    var registration = form.AllKeys.ToDictionary(k => k, k => form[k]);
                    lock (Registrations) Registrations.Add(registration);
                    answer = string.Join("&", registration.Select(f => f.Key + "=" + f.Value));
                }
                else
                {
                    context.Response.StatusCode = 404;
                    answer = "";
                }
                byte[] bytes = Encoding.UTF8.GetBytes(answer);
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        public void Dispose() => listener.Close();
    }
}
