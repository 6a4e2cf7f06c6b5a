using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using Innovation.FWK.Common.Util;
using Innovation.QH.Client.Actions;
using Innovation.QH.Client.Util;
using Innovation.QH.Common.Biz;
using Innovation.QH.Common.CoreType;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the stand-in for the game's servers on a free loopback port, points the default proxy at
/// it, logs in and loads the catalogue, as the example does.
/// </summary>
public sealed class StandIn : IDisposable
{
    public const string Account = "10001";
    public const string Password = "secret";
    private readonly Process __server;

    public string Address { get; }

    public StandIn()
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        string server = Path.Combine(AppContext.BaseDirectory, "CardGameServer.dll");
        __server = Process.Start(new ProcessStartInfo("dotnet", $"\"{server}\" 127.0.0.1:0 {Account} {Password}") { RedirectStandardOutput = true })!;
        Address = __server.StandardOutput.ReadLine()!.Split(' ').Last();
        __server.StandardOutput.ReadToEndAsync();
        WebRequest.DefaultWebProxy = new WebProxy("http://" + Address);
        QEN.CurrentAccount = new AccountInfo { Id = Account };
        Assert.Equal(0, Login(Password).Code);
        McaAction.GetRuneList();
        McaAction.GetThemeList();
        McaAction.GetMissionList();
    }

    /// <summary>
    /// GetVericode names WPF's BitmapImage, which .NET 10 cannot load: the verify code is read from
    /// the stand-in's check reply as GetVericode's first branch reads it.
    /// </summary>
    public ActionResult Login(string password)
    {
        string[] check = ActionUtil.ResolveResponseString(HttpUtil.SendRequest("GET", $"http://{Address}/check?uin={Account}").Data);
        return McaAction.Login(Account, password, check[1]);
    }

    public static XmlElement Xml(string text)
    {
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(text);
        return doc.DocumentElement!;
    }

    public void Dispose()
    {
        __server.Kill();
    }
}

[CollectionDefinition("stand-in")]
public class StandInCollection : ICollectionFixture<StandIn>
{
}
