using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Emblema
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChecklistPage : ContentPage
    {
        /// <summary>
        /// Builds every label's text in code, since the XAML declares the labels empty; the five
        /// switches have no name or handler, so ticking one changes nothing else on the page.
        /// </summary>
        public ChecklistPage()
        {
            // Must run first: it creates Tit, Header, Sw1–Sw5 and Text1–Text3, which are null
            // until then.
            InitializeComponent();

            // The page title is set only on iOS; on other platforms Title stays unset.
            if (Device.RuntimePlatform.Equals("iOS"))
            {
                Title = "Checklist";
            }

            // Each label gets a FormattedString holding one Span, so colour, weight and size are
            // set per span rather than on the Label.
            var FFT = new FormattedString();
            // Only the heading and the warning in Text1 use red; all other text is gray.
            FFT.Spans.Add(new Span { Text = "Cosa faccio se vedo un abuso?", ForegroundColor = Color.Red, FontAttributes = FontAttributes.Bold, FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)) });
            Tit.FormattedText = FFT;

            var FFT2 = new FormattedString();
            // Header, Text2 and Text3 are not bold, which sets the instructions apart from the
            // bold questions.
            FFT2.Spans.Add(new Span { Text = "Usa questa checklist per capire se quello che hai visto è un abuso dell’Emblema distintivo", ForegroundColor = Color.Gray, FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)) });
            Header.FormattedText = FFT2;

            var FFT3 = new FormattedString();
            // Sw1 to Sw5 hold the five questions in the same top-to-bottom order as the switches
            // in the XAML.
            FFT3.Spans.Add(new Span { Text = "Il simbolo o l’oggetto hanno una croce rossa?", ForegroundColor = Color.Gray, FontAttributes = FontAttributes.Bold, FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)) });
            Sw1.FormattedText = FFT3;

            var FFT4 = new FormattedString();
            FFT4.Spans.Add(new Span { Text = "La croce rappresentata sul simbolo o sull’oggetto è di colore simile al rosso ?", ForegroundColor = Color.Gray, FontAttributes = FontAttributes.Bold, FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)) });
            Sw2.FormattedText = FFT4;

            var FFT5 = new FormattedString();
            FFT5.Spans.Add(new Span { Text = "La croce usata è su uno sfondo bianco o di colore chiaro?", ForegroundColor = Color.Gray, FontAttributes = FontAttributes.Bold, FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)) });
            Sw3.FormattedText = FFT5;

            var FFT6 = new FormattedString();
            FFT6.Spans.Add(new Span { Text = "La croce rossa appare su una persona, un oggetto o un edificio che non sono associati alla Società Nazionale Esempio?", ForegroundColor = Color.Gray, FontAttributes = FontAttributes.Bold, FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)) });
            Sw4.FormattedText = FFT6;

            var FFT7 = new FormattedString();
            FFT7.Spans.Add(new Span { Text = "La mezzaluna o il cristallo sono utilizzati al posto della croce in una delle circostanze di cui sopra?", ForegroundColor = Color.Gray, FontAttributes = FontAttributes.Bold, FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)) });
            Sw5.FormattedText = FFT7;

            var FFT8 = new FormattedString();
            // The warning depends on the order above, since it refers to the boxes that come
            // before it.
            FFT8.Spans.Add(new Span { Text = "Se anche una sola di questa caselle è spuntata, potresti aver visto un esempio di abuso dell’Emblema distintivo.", ForegroundColor = Color.Red, FontAttributes = FontAttributes.Bold, FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)) });
            Text1.FormattedText = FFT8;

            var FFT9 = new FormattedString();
            FFT9.Spans.Add(new Span { Text = "Tocca l’icona Report in questa App per inviare la segnalazione dell’abuso dell’Emblema distintivo, utilizzando la fotocamera del tuo smartphone.", ForegroundColor = Color.Gray, FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)) });
            Text2.FormattedText = FFT9;

            var FFT10 = new FormattedString();
            FFT10.Spans.Add(new Span { Text = "Se invece stai creando un prodotto o del materiale pubblicitario utilizzando una croce e desideri assicurarti di non commettere un uso improprio dell’Emblema distintivo, ti preghiamo di contattare la Società Nazionale Esempio per un consiglio o per ulteriori informazioni.", ForegroundColor = Color.Gray, FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)) });
            Text3.FormattedText = FFT10;

        }
    }
}
