/*
 * Exercises the helpers that need a peer or system store: HTTP with a shared cookie store, socket
 * send and receive, registry reads, and FTP upload, size and download. Each network test starts
 * its own endpoint on loopback, such as an HttpListener on a free port, a TcpListener, or a Python
 * FTP server through PythonServer, and stops it when done. The FTP test also pins the negative
 * codes the helpers return for failures instead of exceptions.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Innovation.FWK.Common.Util;
using Microsoft.Win32;
using Xunit;

/// <summary>
/// The 001 jobs that talk to a host: each test starts its own on loopback.
/// </summary>
public class HostTests
{
    private static int FreePort()
    {
        // Port 0 lets the system pick a free port, which is read back and released so the
        // HttpListener can bind it.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    [Fact]
    public void HttpWithSharedCookies()
    {
        string prefix = string.Format("http://127.0.0.1:{0}/", FreePort());
        using (HttpListener listener = new HttpListener())
        {
            listener.Prefixes.Add(prefix);
            listener.Start();
            Task server = Task.Run(() =>
            {
                // Exactly four requests are served, the number the client side sends below, so the
                // task ends once they are answered.
                for (int i = 0; i < 4; i++)
                {
                    HttpListenerContext context = listener.GetContext();
                    string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                    HttpListenerResponse response = context.Response;
                    switch (context.Request.Url.AbsolutePath)
                    {
                        case "/script":
                            response.ContentType = "application/x-javascript; charset=utf-8";
                            // The @ in the value checks that the cookie comes back unchanged
                            // through GetCookieValue.
                            response.Headers.Add("Set-Cookie", "skey=@abc; Path=/");
                            // The reply echoes the request's content type and body, so the client
                            // can check what it sent.
                            body = "cb('中文'," + context.Request.ContentType + "," + body + ")";
                            break;
                        case "/data":
                            response.ContentType = "text/xml";
                            body = "<Root code=\"0\" />";
                            break;
                        default:
                            // Any other path gets 404 with the request body echoed.
                            response.StatusCode = 404;
                            break;
                    }
                    byte[] bytes = Encoding.UTF8.GetBytes(body);
                    response.ContentLength64 = bytes.Length;
                    response.OutputStream.Write(bytes, 0, bytes.Length);
                    response.Close();
                }
            });

            // The echo shows that a POST with a body goes out as form-encoded, that the reply is
            // decoded as UTF-8, and that the cookie lands in the helper's shared store.
            var script = HttpUtil.SendRequest("POST", prefix + "script", "a=1");
            Assert.Equal(HttpStatusCode.OK, script.StatusCode);
            Assert.Equal("cb('中文',application/x-www-form-urlencoded,a=1)", script.Data);
            Assert.Equal("@abc", HttpUtil.GetCookieValue(new Uri(prefix), "skey"));
            Assert.Null(HttpUtil.GetCookieValue(new Uri(prefix), "other"));

            var data = HttpUtil.SendRequest("GET", prefix + "data");
            // For the XML reply, Data holds the path of a file containing the body, not the text
            // itself.
            Assert.Equal("<Root code=\"0\" />", File.ReadAllText(data.Data));
            // The server's 404 comes back as InternalServerError.
            Assert.Equal(HttpStatusCode.InternalServerError, HttpUtil.SendRequest("GET", prefix + "missing").StatusCode);

            // ResetCookie empties the shared store; the fourth request then lets the server loop
            // finish, and Wait bounds how long the test can hang on it.
            HttpUtil.ResetCookie();
            Assert.Null(HttpUtil.GetCookieValue(new Uri(prefix), "skey"));
            HttpUtil.SendRequest("GET", prefix + "script");
            server.Wait(5000);
        }
    }

    [Fact]
    public void SocketSendAndReceive()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        using (Socket client = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
        {
            client.Connect((IPEndPoint)listener.LocalEndpoint);
            using (Socket server = listener.AcceptSocket())
            {
                // héllo is six bytes in UTF-8, so asking for 6 reads it whole.
                SocketUtil.SendData(client, "héllo");
                Assert.Equal("héllo", Encoding.UTF8.GetString(SocketUtil.ReceiveData(server, 6)));

                SocketUtil.SendData(client, "ab");
                // The pause lets both bytes arrive; with false the call returns what came, padded
                // with zeros up to the 4 requested.
                Thread.Sleep(100);
                Assert.Equal(new byte[] { 97, 98, 0, 0 }, SocketUtil.ReceiveData(server, 4, false));

                SocketUtil.SendData(client, "xy");
                // By default the call wants all 4 bytes; with only xy sent and the sending side
                // shut, it returns an empty array.
                client.Shutdown(SocketShutdown.Send);
                Assert.Empty(SocketUtil.ReceiveData(server, 4));
            }
        }
        listener.Stop();
    }

    [Fact]
    public void RegistryReads()
    {
        // A GUID subkey keeps runs apart, and the whole tree is deleted at the end.
        string name = @"Software\InnovationTests\" + Guid.NewGuid().ToString("N");
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(name))
        {
            key.SetValue("Server", "127.0.0.1");
            key.SetValue("Port", 8080);
        }
        Assert.Equal("127.0.0.1", RegistryUtil.GetPropertyValue(Registry.CurrentUser, name, "Server"));
        // A missing value and a missing key both throw KeyNotFoundException, while GetProperties
        // on a missing key returns an empty dictionary.
        Assert.Throws<KeyNotFoundException>(() => RegistryUtil.GetPropertyValue(Registry.CurrentUser, name, "Missing"));
        Assert.Throws<KeyNotFoundException>(() => RegistryUtil.GetPropertyValue(Registry.CurrentUser, name + "x", "Server"));
        Dictionary<string, string> values = RegistryUtil.GetProperties(Registry.CurrentUser, name);
        // Values come back as strings, the number 8080 included; sorting by name fixes the order.
        Assert.Equal(new[] { "8080", "127.0.0.1" }, values.OrderBy(v => v.Key).Select(v => v.Value));
        Assert.Empty(RegistryUtil.GetProperties(Registry.CurrentUser, name + "x"));
        Registry.CurrentUser.DeleteSubKeyTree(name);
    }

    [Fact]
    public void FtpUploadSizeAndDownload()
    {
        string root = PythonServer.TempFolder();
        // Both upload targets, up and wwwroot/up, exist beforehand under the server's root.
        Directory.CreateDirectory(Path.Combine(root, "up"));
        Directory.CreateDirectory(Path.Combine(root, "wwwroot", "up"));
        string local = Path.Combine(root, "local.bin");
        // 10000 bytes cycling through 0 to 255 make any misplaced or truncated block show in the
        // comparison.
        byte[] content = Enumerable.Range(0, 10000).Select(i => (byte)i).ToArray();
        File.WriteAllBytes(local, content);

        Process server = PythonServer.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ftp_server.py") + " " + root, 21);
        try
        {
            int total = 0;
            List<int> progress = new List<int>();
            // Success is 1; the callbacks receive the total size and the running count, whose
            // first report is 4096 and last is 10000.
            Assert.Equal(1, FtpUtil.UploadFile("127.0.0.1", "ftpuser", "<ftp-password>", "up", "a.bin", local, t => total = t, progress.Add));
            Assert.Equal(content, File.ReadAllBytes(Path.Combine(root, "up", "a.bin")));
            Assert.Equal((10000, 10000, 4096), (total, progress.Last(), progress.First()));
            Assert.Equal(10000, FtpUtil.GetFileSize("ftp://127.0.0.1/up/a.bin", "ftpuser", "<ftp-password>"));

            string downloaded = Path.Combine(root, "downloaded.bin");
            Assert.Equal(1, FtpUtil.DownloadFile("ftp://127.0.0.1/up/a.bin", "ftpuser", "<ftp-password>", downloaded));
            Assert.Equal(content, File.ReadAllBytes(downloaded));

            // The short overload names no host or login, and its file lands under wwwroot/up
            // rather than up.
            Assert.Equal(1, FtpUtil.UploadFile("up", "b.bin", local));
            Assert.Equal(content, File.ReadAllBytes(Path.Combine(root, "wwwroot", "up", "b.bin")));

            // Failures come back as negative codes: -300003 for a rejected login on upload,
            // -300005 for the size of a missing file, -300004 for downloading one.
            Assert.Equal(-300003, FtpUtil.UploadFile("127.0.0.1", "ftpuser", "wrong", "up", "c.bin", local, null, null));
            Assert.Equal(-300005, FtpUtil.GetFileSize("ftp://127.0.0.1/up/missing.bin", "ftpuser", "<ftp-password>"));
            Assert.Equal(-300004, FtpUtil.DownloadFile("ftp://127.0.0.1/up/missing.bin", "ftpuser", "<ftp-password>", downloaded));
        }
        finally
        {
            // Kill in finally stops the server even when an assertion fails.
            server.Kill();
        }
    }
}
