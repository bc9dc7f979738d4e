// Stand-in for HttpIOServer.exe, the separate web server of the web page editors (the panel
// editor's NV4WebPageEditor and the ladder side's WindLDR.WebPageEditor.WebPageEditor start it from
// HttpIOServer/ beside the program; no part holds it and no registry serves it). It takes their
// arguments (/port:, /rootdir:"...", /wport:, /helpdir:, /endian:, /nosvc, /wnv4), exits with 1
// when the edit port is taken on loopback (the callers then try the next port), and otherwise
// serves the files under the root folder on that port: GET, 404 when a file is absent. A GET of
// /exit.cgi ends it. Nothing more: no simulation link on /wport, no editor pages of its own.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace HttpIOServerStandIn
{
    public static class HttpIOServer
    {
        static readonly Dictionary<string, string> ContentTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { ".htm", "text/html" }, { ".html", "text/html" }, { ".js", "application/javascript" },
            { ".css", "text/css" }, { ".txt", "text/plain" }, { ".json", "application/json" },
            { ".xml", "text/xml" }, { ".png", "image/png" }, { ".jpg", "image/jpeg" },
            { ".gif", "image/gif" }, { ".bmp", "image/bmp" }, { ".svg", "image/svg+xml" }, { ".mp4", "video/mp4" },
        };

        static string rootFolder;
        static readonly ManualResetEvent exit = new ManualResetEvent(false);

        static int Main(string[] args)
        {
            int port = -1;
            foreach (string arg in args)
            {
                if (arg.StartsWith("/port:", StringComparison.OrdinalIgnoreCase))
                {
                    int.TryParse(arg.Substring("/port:".Length), out port);
                }
                else if (arg.StartsWith("/rootdir:", StringComparison.OrdinalIgnoreCase))
                {
                    rootFolder = Path.GetFullPath(arg.Substring("/rootdir:".Length).Trim('"')).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                }
            }
            if (port <= 0 || port > 65535 || rootFolder == null)
            {
                Console.Error.WriteLine("HttpIOServer: /port: and /rootdir: are needed");
                return 2;
            }

            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            try
            {
                listener.Start();
            }
            catch (SocketException ex) when (ex.SocketErrorCode == SocketError.AddressAlreadyInUse)
            {
                return 1;
            }
            new Thread(() => Accept(listener)) { IsBackground = true }.Start();
            exit.WaitOne();
            listener.Stop();
            return 0;
        }

        static void Accept(TcpListener listener)
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => { if (Serve(client)) exit.Set(); }) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
                // The listener was stopped: the server is ending.
            }
        }

        /// <summary>Answers one request; true when it was the one to end the server (/exit.cgi).</summary>
        static bool Serve(TcpClient client)
        {
            try
            {
                return Handle(client);
            }
            catch (IOException)
            {
                // The browser went away before its answer was written.
                return false;
            }
        }

        static bool Handle(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                string[] request = (reader.ReadLine() ?? string.Empty).Split(' ');
                // The headers are read and left aside.
                for (string line = reader.ReadLine(); !string.IsNullOrEmpty(line); line = reader.ReadLine()) { }

                if (request.Length < 2 || request[0] != "GET")
                {
                    Answer(stream, "405 Method Not Allowed", "text/plain", Encoding.ASCII.GetBytes("Only GET is served\r\n"));
                    return false;
                }
                string path = Uri.UnescapeDataString(request[1].Split('?')[0]);
                if (path == "/exit.cgi")
                {
                    Answer(stream, "200 OK", "text/plain", new byte[0]);
                    return true;
                }

                string file = Path.GetFullPath(Path.Combine(rootFolder, path.TrimStart('/')));
                if (!file.StartsWith(rootFolder, StringComparison.Ordinal) || !File.Exists(file))
                {
                    Answer(stream, "404 Not Found", "text/plain", Encoding.ASCII.GetBytes("Not found: " + path + "\r\n"));
                    return false;
                }
                string type;
                Answer(stream, "200 OK", ContentTypes.TryGetValue(Path.GetExtension(file), out type) ? type : "application/octet-stream", File.ReadAllBytes(file));
                return false;
            }
        }

        static void Answer(Stream stream, string status, string contentType, byte[] body)
        {
            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.0 " + status + "\r\nContent-Type: " + contentType
                + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
            stream.Write(head, 0, head.Length);
            stream.Write(body, 0, body.Length);
            stream.Flush();
        }
    }
}
