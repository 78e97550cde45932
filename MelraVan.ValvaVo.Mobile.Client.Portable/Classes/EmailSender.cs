/*
 * Sends a plain-text email with the given subject and body over SMTP, from one fixed mailbox to
 * another, using MailKit and MimeKit.
 */
using System.Security.Cryptography.X509Certificates;
using MailKit.Net.Smtp;
using MimeKit;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    public class EmailSender : IEmailSender
    {
        public void SendEmail(string title, string body)
        {
            MimeMessage message = new MimeMessage();
            message.From.Add(MailboxAddress.Parse("log.sender@mail.example"));
            message.To.Add(MailboxAddress.Parse("log.receiver@mail.example"));
            message.Subject = title;
            message.Body = new TextPart(MimeKit.Text.TextFormat.Plain) { Text = body };

            using (var client = new SmtpClient())
            {
                // Connects on port 587 with false as the SSL flag, so no SSL is set up at connect
                // time.
                client.Connect("smtp.gmail.com", 587, false);

                // Note: only needed if the SMTP server requires authentication
                client.AuthenticationMechanisms.Remove("XOAUTH2");
                // XOAUTH2 is removed just above, so authentication uses the remaining mechanisms
                // with this user name and password.
                client.Authenticate("log.sender@mail.example", "<SMTP_PASSWORD>");

                client.Send(message);
                client.Disconnect(true);
            }
        }
    }
}
