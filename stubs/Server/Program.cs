// Stand-in for the update server (updates.example) and the HUD release site (hud.example): an
// HTTP server on 127.0.0.1 that the program reaches through http_proxy. It answers each request
// from the file ROOT/host/path, or with a zip of the folder's contents where that path is a folder.
// Usage: Server.exe ROOT PORT
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using ICSharpCode.SharpZipLib.Zip;

namespace Stubs
{
    public static class Server
    {
        static void Main(string[] args)
        {
            Start(args[0], int.Parse(args[1]));
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>Starts serving root on the port (0 picks a free one) and returns the port.</summary>
        public static int Start(string root, int port)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Thread accept = new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    ThreadPool.QueueUserWorkItem(state => Answer(root, client));
                }
            });
            accept.IsBackground = true;
            accept.Start();
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        static void Answer(string root, TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                StreamReader reader = new StreamReader(stream);
                Uri uri = new Uri(reader.ReadLine().Split(' ')[1]); // a proxy request names the whole URL
                while (!string.IsNullOrEmpty(reader.ReadLine()))
                {
                }
                string path = Path.Combine(root, uri.Host) + Uri.UnescapeDataString(uri.AbsolutePath);
                byte[] body = null;
                if (File.Exists(path))
                {
                    body = File.ReadAllBytes(path);
                }
                else if (Directory.Exists(path))
                {
                    MemoryStream zip = new MemoryStream();
                    new FastZip().CreateZip(zip, path, true, null, null);
                    body = zip.ToArray();
                }
                string head = body == null ? "404 Not Found" : "200 OK";
                byte[] header = Encoding.ASCII.GetBytes("HTTP/1.0 " + head + "\r\nContent-Length: " + (body == null ? 0 : body.Length) + "\r\nConnection: close\r\n\r\n");
                stream.Write(header, 0, header.Length);
                if (body != null)
                {
                    stream.Write(body, 0, body.Length);
                }
            }
        }
    }
}
