/*
 * Runs a loopback HTTP server for tests that answers from a background thread with pages
 * registered by path. Add stores a content type and body under a path and returns its absolute
 * URL. Every request, including 404s, overwrites LastCookie. Dispose closes the listener, which
 * ends the serving loop.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace DalvoTia.Tests
{
    /// <summary>
    /// Serves fixed pages from 127.0.0.1 on a free port and keeps the Cookie header of the last request.
    /// </summary>
    class TestServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, KeyValuePair<string, byte[]>> pages = new Dictionary<string, KeyValuePair<string, byte[]>>();

        public string BaseUrl { get; private set; }
        public string LastCookie { get; private set; }

        public TestServer()
        {
            // Port 0 makes the OS pick a free port; the probe is stopped so HttpListener can bind
            // it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            BaseUrl = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(BaseUrl);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Add(string path, string contentType, byte[] body)
        {
            // The leading slash makes keys match Url.AbsolutePath, e.g. Add("a.html", ...) stores
            // "/a.html".
            pages["/" + path] = new KeyValuePair<string, byte[]>(contentType, body);
            return BaseUrl + path;
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                // GetContext throws once Dispose closes the listener, which ends this thread.
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                // Null when the request has no Cookie header.
                LastCookie = context.Request.Headers["Cookie"];
                KeyValuePair<string, byte[]> page;
                if (pages.TryGetValue(context.Request.Url.AbsolutePath, out page))
                {
                    context.Response.ContentType = page.Key;
                    context.Response.ContentLength64 = page.Value.Length;
                    context.Response.OutputStream.Write(page.Value, 0, page.Value.Length);
                }
                else
                {
                    context.Response.StatusCode = 404;
                }
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
