/*
 * Builds a static Italian checklist screen that helps the user judge whether a cross, crescent or
 * crystal they have seen misuses the distinctive emblem, then points them to reporting. Everything
 * happens once, in the constructor: after the XAML is loaded, each named label receives a
 * FormattedString holding a single span. Colour and weight mark each label's role: the title and
 * the warning after the questions are red, the five questions are bold gray, and the explanatory
 * paragraphs are plain gray. No state is kept after construction and no handlers are attached
 * here.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Emblema
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChecklistPage : ContentPage
    {
        public ChecklistPage()
        {
            // InitializeComponent must run first because it creates the named labels (Tit, Header,
            // Sw1 to Sw5, Text1 to Text3); touching them before this call would throw a
            // NullReferenceException.
            InitializeComponent();

            // Title is set only when the runtime platform string is exactly "iOS"; on other
            // platforms the page keeps whatever title the XAML gives it, if any.
            if (Device.RuntimePlatform.Equals("iOS"))
            {
                Title = "Checklist";
            }

            var titleStr = new FormattedString();
            // Font size is looked up per platform from the Large named size for Label, so the
            // actual size varies by device; every span on the page uses this same size.
            titleStr.Spans.Add(new Span { Text = "Cosa faccio se vedo un abuso?", ForegroundColor = Color.Red, FontAttributes = FontAttributes.Bold, FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)) });
            Tit.FormattedText = titleStr;

            var headerStr = new FormattedString();
            // Gray without bold, matching the body paragraphs rather than the questions below.
            headerStr.Spans.Add(new Span { Text = "Usa questa checklist per capire se quello che hai visto è un abuso dell’Emblema distintivo", ForegroundColor = Color.Gray, FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)) });
            Header.FormattedText = headerStr;

            var sw1Str = new FormattedString();
            sw1Str.Spans.Add(new Span { Text = "Il simbolo o l’oggetto hanno una croce rossa?", ForegroundColor = Color.Gray, FontAttributes = FontAttributes.Bold, FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)) });
            Sw1.FormattedText = sw1Str;

            var sw2Str = new FormattedString();
            sw2Str.Spans.Add(new Span { Text = "La croce rappresentata sul simbolo o sull’oggetto è di colore simile al rosso ?", ForegroundColor = Color.Gray, FontAttributes = FontAttributes.Bold, FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)) });
            Sw2.FormattedText = sw2Str;

            var sw3Str = new FormattedString();
            sw3Str.Spans.Add(new Span { Text = "La croce usata è su uno sfondo bianco o di colore chiaro?", ForegroundColor = Color.Gray, FontAttributes = FontAttributes.Bold, FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)) });
            Sw3.FormattedText = sw3Str;

            var sw4Str = new FormattedString();
            sw4Str.Spans.Add(new Span { Text = "La croce rossa appare su una persona, un oggetto o un edificio che non sono associati alla Società Nazionale Esempio?", ForegroundColor = Color.Gray, FontAttributes = FontAttributes.Bold, FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)) });
            Sw4.FormattedText = sw4Str;

            var sw5Str = new FormattedString();
            sw5Str.Spans.Add(new Span { Text = "La mezzaluna o il cristallo sono utilizzati al posto della croce in una delle circostanze di cui sopra?", ForegroundColor = Color.Gray, FontAttributes = FontAttributes.Bold, FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)) });
            Sw5.FormattedText = sw5Str;

            var text1Str = new FormattedString();
            // Red bold marks the checklist's conclusion: a single ticked question is enough to
            // suspect misuse.
            text1Str.Spans.Add(new Span { Text = "Se anche una sola di questa caselle è spuntata, potresti aver visto un esempio di abuso dell’Emblema distintivo.", ForegroundColor = Color.Red, FontAttributes = FontAttributes.Bold, FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)) });
            Text1.FormattedText = text1Str;

            var text2Str = new FormattedString();
            text2Str.Spans.Add(new Span { Text = "Tocca l’icona Report in questa App per inviare la segnalazione dell’abuso dell’Emblema distintivo, utilizzando la fotocamera del tuo smartphone.", ForegroundColor = Color.Gray, FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)) });
            Text2.FormattedText = text2Str;

            var text3Str = new FormattedString();
            // Covers the opposite case, someone designing a product with a cross, and directs them
            // to ask for advice rather than to report.
            text3Str.Spans.Add(new Span { Text = "Se invece stai creando un prodotto o del materiale pubblicitario utilizzando una croce e desideri assicurarti di non commettere un uso improprio dell’Emblema distintivo, ti preghiamo di contattare la Società Nazionale Esempio per un consiglio o per ulteriori informazioni.", ForegroundColor = Color.Gray, FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)) });
            Text3.FormattedText = text3Str;

        }
    }
}
