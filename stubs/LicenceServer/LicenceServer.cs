// Stand-in for the licensing server that the registration screens post to: an HTTP server on
// 127.0.0.1 that reads the posted form and always refuses. It has registered nobody.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

public static class LicenceServer
{
    static string address;

    /// <summary>Starts the server once, on a free port of 127.0.0.1, and returns its address.</summary>
    public static string Start()
    {
        if (address != null) return address;
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        address = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
        Task.Run(async () =>
        {
            while (true)
            {
                TcpClient client = await listener.AcceptTcpClientAsync();
                _ = Task.Run(() => Answer(client));
            }
        });
        return address;
    }

    static void Answer(TcpClient client)
    {
        using (client)
        using (NetworkStream stream = client.GetStream())
        {
            var reader = new StreamReader(stream, Encoding.ASCII);
            string path = reader.ReadLine()?.Split(' ').ElementAtOrDefault(1) ?? "";
            int length = 0;
            for (string header = reader.ReadLine(); !string.IsNullOrEmpty(header); header = reader.ReadLine())
                if (header.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase)) length = int.Parse(header.Substring(15).Trim());
            var body = new char[length];
            for (int read = 0; read < length;) read += reader.Read(body, read, length - read);
            Dictionary<string, string> form = new string(body).Split('&', StringSplitOptions.RemoveEmptyEntries)
                .Select(pair => pair.Split('=', 2)).ToDictionary(p => WebUtility.UrlDecode(p[0]), p => WebUtility.UrlDecode(p.ElementAtOrDefault(1) ?? ""));
            string reply = path.EndsWith("retrieval.php") ? "Serial Number Does Not Match"
                : path.EndsWith("Unregister.php") ? "Your application is not register"
                : null;
            Console.Error.WriteLine("licence server: " + path + " serial '" + form.GetValueOrDefault("serialPost") +
                "' device '" + form.GetValueOrDefault("imeiPost") + "': " + (reply ?? "not found"));
            byte[] content = Encoding.UTF8.GetBytes(reply ?? "Not Found");
            byte[] head = Encoding.ASCII.GetBytes((reply == null ? "HTTP/1.1 404 Not Found" : "HTTP/1.1 200 OK") +
                "\r\nContent-Type: text/html; charset=UTF-8\r\nContent-Length: " + content.Length + "\r\nConnection: close\r\n\r\n");
            stream.Write(head);
            stream.Write(content);
        }
    }
}
