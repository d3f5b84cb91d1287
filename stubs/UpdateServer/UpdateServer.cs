// Stand-in for the maker's firmware update server (a server, which is not rebuilt here). It serves
// the files of one folder over HTTP, port 8080 unless told otherwise. The program reaches it
// through the http_proxy environment variable (http_proxy=http://127.0.0.1:8080), so a request
// names the real server's whole URL; it is answered with the file that the URL's last segment
// names, or 404.
//
//   UpdateServer.exe FOLDER [--port P]
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace UpdateServer
{
    public class UpdateServer
    {
        public string Folder;
        public int Port = 8080;
        HttpListener listener = new HttpListener();

        public UpdateServer(string folder)
        {
            Folder = folder;
        }

        public static void Main(string[] args)
        {
            UpdateServer server = new UpdateServer(args.Length > 0 ? args[0] : ".");
            if (args.Length > 2 && args[1] == "--port")
                server.Port = int.Parse(args[2]);
            server.Start();
            Console.WriteLine("serving {0} on port {1}", Path.GetFullPath(server.Folder), server.Port);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            // Any host: the proxied requests name the real server's.
            listener.Prefixes.Add("http://*:" + Port + "/");
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                        Serve(listener.GetContext());
                }
                catch (HttpListenerException) { }
                catch (ObjectDisposedException) { }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        void Serve(HttpListenerContext context)
        {
            string file = Path.Combine(Folder, Uri.UnescapeDataString(context.Request.Url.Segments[context.Request.Url.Segments.Length - 1]));
            context.Response.StatusCode = File.Exists(file) ? 200 : 404;
            Console.WriteLine("{0} {1} -> {2}", context.Request.HttpMethod, context.Request.Url, context.Response.StatusCode);
            if (File.Exists(file))
            {
                byte[] body = File.ReadAllBytes(file);
                context.Response.OutputStream.Write(body, 0, body.Length);
            }
            context.Response.Close();
        }
    }
}
