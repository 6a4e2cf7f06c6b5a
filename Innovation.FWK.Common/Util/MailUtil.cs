/*
 * Sends one fixed message over SMTP, with the sender, recipient, subject, body and server all set
 * inside SendMail, which takes no arguments. Any failure while building or sending the message is
 * rethrown to the caller.
 */
using System;
using System.Text;
using System.Net.Mail;
using System.Net;

namespace Innovation.FWK.Common.Util
{
    public class MailUtil
    {
        public static void SendMail()
        {
            try
            {
                MailMessage message = new MailMessage();
                message.From = new MailAddress("sender@mail.example", "Test Sender");
                message.To.Add("recipient@mail.example");
                message.Subject = "Test";

                message.BodyEncoding = Encoding.Default;
                message.Priority = MailPriority.High;
                message.Body = "This is test email.";
                message.IsBodyHtml = true;

                SmtpClient client = new SmtpClient();
                client.Host = "smtp.mail.example";
                // Assigning Credentials on the next line replaces the default credentials this
                // selects, so the explicit login is the one used.
                client.UseDefaultCredentials = true;
                client.DeliveryMethod = SmtpDeliveryMethod.Network;
                client.Credentials = new NetworkCredential("mailuser", "<smtp-password>");
                // Limits the synchronous Send call to 10 seconds.
                client.Timeout = 10 * 1000;
                client.Send(message);
            }
            catch (Exception ex) { throw ex; }
        }
    }
}
