// Stand-in for the card game's servers: a plain replacement that lets the client code run, not the
// real service. It listens only on the loopback address and port given on its command line, takes
// the proxy-form requests that McaAction sends to every host it names, and hands each to Game.
using System.Net;
using System.Net.Sockets;
using System.Text;
using CardGameServer;

if (args.Length < 3)
{
    Console.Error.WriteLine("usage: CardGameServer 127.0.0.1:PORT ACCOUNT PASSWORD");
    return 2;
}
Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
IPEndPoint endPoint = IPEndPoint.Parse(args[0]);
if (!IPAddress.IsLoopback(endPoint.Address))
{
    Console.Error.WriteLine("CardGameServer listens on a loopback address only.");
    return 2;
}
Game game = new Game(args[1], args[2]);
TcpListener listener = new TcpListener(endPoint);
listener.Start();
Console.WriteLine("CardGameServer listening on {0}", listener.LocalEndpoint);
while (true)
{
    TcpClient client = listener.AcceptTcpClient();
    _ = Task.Run(() => Serve(client, game));
}

static void Serve(TcpClient client, Game game)
{
    using (client)
    {
        NetworkStream stream = client.GetStream();
        StringBuilder head = new StringBuilder();
        while (!head.ToString().EndsWith("\r\n\r\n"))
        {
            int b = stream.ReadByte();
            if (b < 0) return;
            head.Append((char)b);
        }
        string[] lines = head.ToString().Split("\r\n", StringSplitOptions.RemoveEmptyEntries);
        string[] requestLine = lines[0].Split(' ');
        Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        foreach (string line in lines.Skip(1))
        {
            int colon = line.IndexOf(':');
            headers[line[..colon].Trim()] = line[(colon + 1)..].Trim();
        }
        if (headers.TryGetValue("Expect", out string? expect) && expect.StartsWith("100"))
        {
            stream.Write(Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n"));
        }
        byte[] body = new byte[headers.TryGetValue("Content-Length", out string? length) ? int.Parse(length) : 0];
        stream.ReadExactly(body);
        // A proxy-form request names the whole URL; a direct one names only the path.
        Uri uri = requestLine[1].StartsWith("http") ? new Uri(requestLine[1]) : new Uri("http://" + headers["Host"] + requestLine[1]);

        Reply reply;
        lock (game)
        {
            reply = game.Handle(uri, Encoding.UTF8.GetString(body));
        }
        Console.WriteLine("{0} {1} -> {2}", requestLine[0], uri, reply.Status);

        string header = $"HTTP/1.1 {reply.Status} {(HttpStatusCode)reply.Status}\r\nContent-Type: {reply.ContentType}\r\nContent-Length: {reply.Body.Length}\r\n"
            + (reply.Cookie == null ? "" : $"Set-Cookie: {reply.Cookie}\r\n") + "Connection: close\r\n\r\n";
        stream.Write(Encoding.ASCII.GetBytes(header));
        stream.Write(reply.Body);
    }
}
