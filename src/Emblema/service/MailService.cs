/*
 * Sends two kinds of HTML mail over SMTP, user suggestions and logo abuse reports, using server,
 * account, sender and recipient settings from the global fields filled by the parameter service.
 * Each method builds a message, encodes user text, configures the client, sends synchronously and
 * returns true; any exception, including missing settings, gives false instead of propagating. No
 * await runs, so the returned task is already complete.
 */
using System;
using System.Net;
using System.Net.Mail;
using System.Net.Http;
using System.Threading.Tasks;

using System.IO;
using Bellarex.Utils;
namespace Emblema.service
{
    class MailService
    {
        private static string TAG = "MailService";

        public MailService()
        {
           
        }

        /// <summary>
        /// Sends the suggestion to the digital recipient setting; nothing is thrown, and failures
        /// show only as a false result.
        /// </summary>
        public async Task<bool> SendSuggerimentiEmail(string senderName, string senderMail, string Message)
        {
            try
            {
                using MailMessage oMsg = new MailMessage();
                using SmtpClient SmtpServer = new SmtpClient(GlobalConst.creditsEmail_smtp);
                oMsg.From = new MailAddress(GlobalConst.creditsEmail_from);
                oMsg.To.Add(GlobalConst.creditsEmail_toDigital);
                oMsg.Subject = "App Emblema ORG - Credits - Suggerimento da utente";
                oMsg.IsBodyHtml = true;
                // Every user value is HTML-encoded because the body is HTML, so markup typed by
                // the user shows as text, e.g. <b> arrives as &lt;b&gt;.
                oMsg.Body = "Mittente: "+ WebUtility.HtmlEncode(senderName)+ "<br>Mail: "+ WebUtility.HtmlEncode(senderMail)+ "<br>Messaggio: "+ WebUtility.HtmlEncode(Message);
                // If the port or SSL flag was never loaded, .Value throws
                // InvalidOperationException, which the catch turns into false.
                SmtpServer.Port = GlobalConst.creditsEmail_port.Value;
                SmtpServer.UseDefaultCredentials = false;
                SmtpServer.Credentials = new System.Net.NetworkCredential(GlobalConst.creditsEmail_username, GlobalConst.creditsEmail_password);
                SmtpServer.EnableSsl = GlobalConst.creditsEmail_enableSsl.Value;
                // Send blocks the calling thread until the server accepts or rejects the message.
                SmtpServer.Send(oMsg);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Sends an abuse report to the other recipient setting, with object details, reporter
        /// details and the image as an attachment.
        /// </summary>
        public async Task<bool> SendAbusoEmail(string address, string product, string tel, string name, string mailpers, string telpers, string note, Stream img)
        {
            try
            {

                MailMessage oMsg = new MailMessage();
                using SmtpClient SmtpServer = new SmtpClient(GlobalConst.creditsEmail_smtp);
                oMsg.From = new MailAddress(GlobalConst.creditsEmail_from);
                oMsg.To.Add(GlobalConst.creditsEmail_toCri);
                oMsg.Subject = "App Emblema ORG - Segnalazione abuso logo";
                oMsg.IsBodyHtml = true;

                // The body has two sections, object description then reporter data, each value
                // encoded as in the suggestion mail.
                string sMailBody = "Un utente segnala un abuso dell'Emblema. <br><br> DESCRIZIONE OGGETTO: <br>Indirizzo/località: " + WebUtility.HtmlEncode(address) + "<br>Prodotto o attività: " + WebUtility.HtmlEncode(product) + "<br>Telefono: " + WebUtility.HtmlEncode(tel)
                    +"<br><br>DATI UTENTE: <br>Nome: " +WebUtility.HtmlEncode(name)+ "<br>E-Mail: "+WebUtility.HtmlEncode(mailpers)+"<br>Telefono: "+WebUtility.HtmlEncode(telpers)+"<br>Note: "+WebUtility.HtmlEncode(note);
                oMsg.Body = sMailBody;
                // The stream is read only when Send runs, so it must stay open and positioned at
                // the image start until then. The name and type are always PNG. The message is not
                // disposed, as that would close the caller's stream, which a failed report sends again.
                Attachment file = new Attachment(img, "segnalazione.png", "image/png");
                oMsg.Attachments.Add(file);


                SmtpServer.Port = GlobalConst.creditsEmail_port.Value;
                SmtpServer.UseDefaultCredentials = false;
                SmtpServer.Credentials = new System.Net.NetworkCredential(GlobalConst.creditsEmail_username, GlobalConst.creditsEmail_password);
                SmtpServer.EnableSsl = GlobalConst.creditsEmail_enableSsl.Value;

                SmtpServer.Send(oMsg);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }




    }
}
