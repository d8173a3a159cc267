using System;
using System.Linq;
using Xamarin.Forms;
using Xunit;

namespace Emblema.Tests
{
    public class PagesTests
    {
        public PagesTests()
        {
            Phone.ResetSettings();
        }

        [Fact]
        public void Start_ShowsMainPageInsideANavigationPage()
        {
            var phone = Phone.Start();

            var nav = Assert.IsType<NavigationPage>(phone.App.MainPage);
            var main = Assert.IsType<MainPage>(nav.CurrentPage);
            string title = string.Concat(main.FindByName<Label>("TitleLabel").FormattedText.Spans.Select(s => s.Text));
            // The title is FormattedText, so its text is its spans joined; the expected value
            // holds a line break between the two parts.
            Assert.Equal("TUTELARE \n L'EMBLEMA PER PROTEGGERE L'UMANITÀ", title);
        }

        [Fact]
        public void EmblemaButton_OpensTheFiveGuidePages_AndReportOpensTheReportPage()
        {
            var phone = Phone.Start();

            phone.Click("L'emblema Croce Rossa");

            var guide = Assert.IsType<MainTabbedPage>(phone.Shown);
            // The guide is a tabbed page, and its five children are checked in tab order.
            Assert.Equal(new[] { typeof(EmblemaPage), typeof(GuidaPage), typeof(ProteggerePage), typeof(AbusiPage), typeof(ChecklistPage) },
                guide.Children.Select(p => p.GetType()));
            // Activate runs the toolbar item's action as a tap would, inside Touch so the test
            // waits for the pushed page.
            phone.Touch(((IMenuItemController)guide.ToolbarItems.Single(i => i.Text == "Report")).Activate);
            Assert.IsType<ReportPage>(phone.Shown);
        }

        [Theory]
        [InlineData("CriButton", typeof(CriWebPage), "https://www.cri.it")]
        [InlineData("ContattiButton", typeof(ContactsWebPage), "https://www.organization.example/contatti")]
        [InlineData("DonazioniButton", typeof(DonazioniWebPage), "https://www.cri.it/sostienilacrocerossa")]
        public void FooterLabel_OpensItsWebPage(string label, Type page, string address)
        {
            var phone = Phone.Start();

            // Footer links are labels with tap recognizers, so they are tapped, not clicked.
            phone.Tap(phone.Shown.FindByName<Label>(label));

            Assert.IsType(page, phone.Shown);
            // Exactly one WebView must be on the page, and the address comes from its URL source.
            Assert.Equal(address, ((UrlWebViewSource)Phone.Views(phone.Shown).OfType<WebView>().Single().Source).Url);
        }

        [Fact]
        public void ReportInvia_AlertsTheFirstMissingField_InFormOrder()
        {
            var phone = Phone.Start();
            phone.Click("Segnalazione abusi");

            // Each INVIA below comes with one more field filled, so each alert names the next
            // missing field; the last is about the photo, since none is taken.
            phone.Click("INVIA");
            phone.Type("IndirizzoLbl", "Via Roma 1");
            phone.Click("INVIA");
            phone.Type("ProdottoLbl", "Bar Esempio");
            phone.Click("INVIA");
            phone.Type("MailLbl", "mario@example.org");
            phone.Click("INVIA");

            Assert.Equal(new[]
            {
                "E' necessario indicare l'indirizzo/località dell'abuso [OK]",
                "E' necessario indicare il nome del prodotto o dell'attività [OK]",
                "E' necessario indicare l'indirizzo e-mail [OK]",
                "E' necessario inserire una foto [OK]",
            }, phone.Alerts);
            Assert.IsType<ReportPage>(phone.Shown);
        }

        [Fact]
        public void CreditsInvia_AlertsIncompleteFieldsAndAMalformedMail()
        {
            var phone = Phone.Start();
            phone.Tap(phone.Shown.FindByName<Label>("AppButton"));

            phone.Type("NameEntry", "Mario");
            // This address, with no dot in its domain, is rejected as malformed by the second
            // INVIA, once the editor is filled.
            phone.Type("MailEntry", "mario@example");
            // The editor is still empty, so this first INVIA alerts about incomplete fields.
            phone.Click("INVIA");
            phone.Type("Editor", "Un'idea");
            phone.Click("INVIA");

            Assert.Equal(new[] { "E' necessario completare tutti i campi [OK]", "Email errata [OK]" }, phone.Alerts);
            // After both alerts the credits page is still shown.
            Assert.IsType<CreditsPage>(phone.Shown);
        }
    }
}
