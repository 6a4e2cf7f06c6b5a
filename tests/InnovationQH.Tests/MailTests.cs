using System.IO;
using System.Linq;
using Innovation.FWK.Common.Util;
using Xunit;

/// <summary>
/// MailUtil.SendMail, a 001 job, runs here on .NET 10: Mono's SmtpClient throws "Default credentials
/// are not supported" at the UseDefaultCredentials line. Debian's aiosmtpd takes the message on
/// 127.0.0.1:25, where the hosts line for the fixed host points.
/// </summary>
public class MailTests
{
    [Fact]
    public void SendMail()
    {
        string mailbox = Path.Combine(PythonServer.TempFolder(), "mail");
        var server = PythonServer.Start("-m aiosmtpd -n -l 127.0.0.1:25 -c aiosmtpd.handlers.Mailbox " + mailbox, 25);
        try
        {
            MailUtil.SendMail();
            string message = File.ReadAllText(Directory.GetFiles(Path.Combine(mailbox, "new")).Single());
            Assert.Contains("Subject: Test", message);
            Assert.Contains("To: recipient@mail.example", message);
            Assert.Contains("This is test email.", message);
        }
        finally
        {
            server.Kill();
        }
    }
}
