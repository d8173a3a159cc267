using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Threading.Tasks;
using Bellarex.Utils;
using Emblema.service;
using netDumbster.smtp;
using PhoneStandIn;
using Plugin.Media;
using Xamarin.Forms;
using Xunit;

namespace Emblema.Tests
{
    public class MailTests
    {
        /// <summary>The mail settings as a fetch leaves them, pointing at a server on a free loopback port.</summary>
        private static SimpleSmtpServer StartSmtp()
        {
            Phone.ResetSettings();
            var smtp = Configuration.Configure().WithAddress(IPAddress.Loopback).WithPort(Phone.FreePort()).Build();
            GlobalConst.creditsEmail_smtp = "localhost";
            // The port is read back from the built server, so the app dials the port that
            // Phone.FreePort chose.
            GlobalConst.creditsEmail_port = smtp.Configuration.Port;
            GlobalConst.creditsEmail_username = "emblema.app";
            GlobalConst.creditsEmail_password = "smtp-password";
            GlobalConst.creditsEmail_from = "app@example.org";
            GlobalConst.creditsEmail_toDigital = "digital@example.org";
            // toCri receives report mails and toDigital suggestion mails, as the two tests below
            // check by address.
            GlobalConst.creditsEmail_toCri = "segnalazioni@example.org";
            return smtp;
        }

        /// <summary>Opens the report page from the home page and fills it, with a 300-byte photo taken.</summary>
        private static void FillReport(PhonePlatform phone)
        {
            string photo = Path.GetTempFileName();
            // Bytes 0 to 255 and then 0 to 43, since the byte cast wraps; only the count of 300
            // matters, because it is compared with the attachment's length.
            File.WriteAllBytes(photo, Enumerable.Range(0, 300).Select(i => (byte)i).ToArray());
            phone.Click("Segnalazione abusi");
            // The angle brackets and the ampersand let the tests check that the mail body escapes
            // HTML.
            phone.Type("IndirizzoLbl", "Via <Roma> 1");
            phone.Type("ProdottoLbl", "Bar & Co");
            phone.Type("MailLbl", "mario@example.org");
            CrossMedia.Camera.PicturePath = photo;
            phone.Click("SCATTA");
        }

        /// <summary>Opens the credits page from the home page and fills its form.</summary>
        private static void FillSuggestion(PhonePlatform phone)
        {
            // The credits page opens by tapping the AppButton label, not by clicking a button.
            phone.Tap(phone.Shown.FindByName<Label>("AppButton"));
            phone.Type("NameEntry", "Mario <M>");
            phone.Type("MailEntry", "mario@example.org");
            // The ù and the double quotes test entity escaping: the expected body holds &#249; and
            // &quot;.
            phone.Type("Editor", "Più \"idee\"");
        }

        [Fact]
        public void Report_WithAPhoto_ReachesToCri()
        {
            using (var smtp = StartSmtp())
            {
                var phone = Phone.Start();
                FillReport(phone);
                phone.Click("INVIA");

                // Single fails the test unless exactly one mail arrived.
                MailMessage mail = MailMessageMimeParser.ParseMessage(smtp.ReceivedEmail.Single().Data);
                Assert.Equal("segnalazioni@example.org", mail.To.Single().Address);
                Assert.Equal("App Emblema ORG - Segnalazione abuso logo", mail.Subject);
                // Each field is escaped and the lines are joined by <br>, so the body is sent as
                // HTML.
                Assert.Contains("Indirizzo/località: Via &lt;Roma&gt; 1<br>Prodotto o attività: Bar &amp; Co", mail.Body);
                Attachment attachment = mail.Attachments.Single();
                // The attachment name is fixed and does not come from the temp file's name.
                Assert.Equal("segnalazione.png", attachment.Name);
                Assert.Equal(300, attachment.ContentStream.Length);
                // After a send that succeeds, the app is back on the home page.
                Assert.IsType<MainPage>(phone.Shown);
            }
        }

        [Fact]
        public void Suggestion_ReachesToDigital()
        {
            using (var smtp = StartSmtp())
            {
                var phone = Phone.Start();
                FillSuggestion(phone);
                phone.Click("INVIA");

                MailMessage mail = MailMessageMimeParser.ParseMessage(smtp.ReceivedEmail.Single().Data);
                Assert.Equal("digital@example.org", mail.To.Single().Address);
                Assert.Equal("App Emblema ORG - Credits - Suggerimento da utente", mail.Subject);
                // Trim drops any whitespace the parsed body carries around the text.
                Assert.Equal("Mittente: Mario &lt;M&gt;<br>Mail: mario@example.org<br>Messaggio: Pi&#249; &quot;idee&quot;", mail.Body.Trim());
            }
        }

        [Fact]
        public void FailedSends_AreShown_AndThePageStaysToSendAgain()
        {
            // With reset settings and no server, both sends below fail.
            Phone.ResetSettings();
            var phone = Phone.Start();
            FillSuggestion(phone);
            phone.Click("INVIA");
            // A failed send leaves the credits page on screen.
            Assert.IsType<CreditsPage>(phone.Shown);
            // The pop runs inside Touch, so the page lifecycle runs on the UI loop and the test
            // waits until the app is idle.
            phone.Touch(() => phone.Shown.Navigation.PopAsync());
            FillReport(phone);
            phone.Click("INVIA");
            Assert.IsType<ReportPage>(phone.Shown);
            // Each failed send gives one alert with its single button, OK.
            Assert.Equal(new[] { "Errore invio messaggio [OK]", "Errore invio messaggio [OK]" }, phone.Alerts);

            // The server starts only now, on a new port; the report page kept its fields and
            // photo, and the resend that succeeds shows it uses the settings written just now.
            using (var smtp = StartSmtp())
            {
                phone.Click("INVIA");

                Assert.Equal(300, MailMessageMimeParser.ParseMessage(smtp.ReceivedEmail.Single().Data).Attachments.Single().ContentStream.Length);
                Assert.IsType<MainPage>(phone.Shown);
            }
        }

        [Fact]
        public async Task Sends_ReturnFalse_BeforeTheSettingsAreFetched()
        {
            Phone.ResetSettings();
            var service = new MailService();

            // MailService is called directly; with no fetched settings both sends give false
            // instead of a mail.
            Assert.False(await service.SendSuggerimentiEmail("Mario", "mario@example.org", "idea"));
            Assert.False(await service.SendAbusoEmail("Via Roma", "Bar", "", "Mario", "mario@example.org", "", "", new MemoryStream(new byte[10])));
        }
    }
}
