using System;
using System.Text;
using System.Net.Mail;
using System.Net;

namespace Innovation.FWK.Common.Util
{
    public class MailUtil
    {
        /// <summary>
        /// Sends one fixed test message. Any failure is rethrown to the caller.
        /// </summary>
        public static void SendMail()
        {
            try
            {
                MailMessage m = new MailMessage();
                m.From = new MailAddress("sender@mail.example", "Test Sender");
                m.To.Add("recipient@mail.example");
                m.Subject = "Test";

                m.BodyEncoding = Encoding.Default;
                m.Priority = MailPriority.High;
                m.Body = "This is test email.";
                m.IsBodyHtml = true;

                SmtpClient c = new SmtpClient();
                c.Host = "smtp.mail.example";
                // Credentials are assigned after this line, so the explicit credential is the one
                // used.
                c.UseDefaultCredentials = true;
                c.DeliveryMethod = SmtpDeliveryMethod.Network;
                c.Credentials = new NetworkCredential("mailuser", "<smtp-password>");
                // Send gives up after 10 seconds.
                c.Timeout = 10 * 1000;
                c.Send(m);
            }
            catch (Exception ex) { throw ex; }
        }
    }
}
