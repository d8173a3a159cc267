/*
 * Fills a static Italian-language guide page about the two uses of the distinctive emblem,
 * protective and indicative. All work happens in the constructor. It first builds the
 * XAML-declared elements, then gives each named text element a FormattedString of coloured spans
 * and sets two images by file name. Most text is gray; the heading and the key terms are red.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Emblema
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GuidaPage : ContentPage
    {

        public GuidaPage()
        {

            // InitializeComponent creates the named elements (Tit, Header, Text1, Im1 and the
            // rest) from the XAML, so it must run before any assignment below, or those fields
            // would still be null.
            InitializeComponent();
            // --- Kon iPone X cambiamento nome pagine
            if (Device.RuntimePlatform.Equals("iOS"))
            {
                // Only on iOS does the code override the title; on other platforms the Title stays
                // as InitializeComponent left it.
                Title = "Guida";
            }
            FormattedString titleStr = new FormattedString();
            // Every span takes its size from Device.GetNamedSize(NamedSize.Large, typeof(Label)),
            // so text follows each platform's large label size rather than a fixed number. Only
            // this heading span is also bold.
            titleStr.Spans.Add(new Span { Text = "Uso protettivo e uso indicativo", ForegroundColor = Color.Red, FontAttributes = FontAttributes.Bold, FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label))});
            Tit.FormattedText = titleStr;

            FormattedString headerStr = new FormattedString();
            headerStr.Spans.Add(new Span { Text = "L'Emblema distintivo ha due scopi, uno protettivo ed uno distintivo.", ForegroundColor = Color.Gray, FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)) });
            Header.FormattedText = headerStr;

            FormattedString header2Str = new FormattedString();
            // The three spans are joined with no separator, so word spacing comes from the spaces
            // inside the strings, such as those around " uso protettivo ". The middle span is red
            // to highlight the term inside the gray sentence.
            header2Str.Spans.Add(new Span { Text = "L'", ForegroundColor = Color.Gray, FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)) });
            header2Str.Spans.Add(new Span { Text = " uso protettivo ", ForegroundColor = Color.Red, FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)) });
            header2Str.Spans.Add(new Span { Text = "dell' Emblema distintivo è lo scopo fondamentale.", ForegroundColor = Color.Gray, FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)) });
            Header2.FormattedText = header2Str;

            FormattedString header3Str = new FormattedString();
            header3Str.Spans.Add(new Span { Text = "In tempo di conflitto armato segnala ai combattenti che personale sanitario e religioso militare, unità sanitarie, ospedali e mezzi di trasporto sanitario sono protetti dalle Convenzioni di Ginevra. In questo caso, l’ Emblema distintivo deve essere di grandi dimensioni e non deve essere accompagnato da alcuna scritta.", ForegroundColor = Color.Gray, FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)) });
            Header3.FormattedText = header3Str;

            FormattedString text1Str = new FormattedString();
            text1Str.Spans.Add(new Span { Text = "Può essere utilizzato solamente dai servizi sanitari al seguito delle Forze Armate, dalla Croce Rossa Italiana, dalla Federazione Internazionale delle Società della Croce Rossa e della Mezzaluna Rossa e dalle rispettive Società Nazionali, e dal Comitato Internazionale della Croce Rossa.", ForegroundColor = Color.Gray, FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)) });
            Text1.FormattedText = text1Str;
            // ImageSource.FromFile resolves the name against each platform's bundled resources, so
            // U1.png must be shipped in every platform project.
            Im1.Source = ImageSource.FromFile("U1.png");


            FormattedString text2Str = new FormattedString();
            text2Str.Spans.Add(new Span { Text = "Quando invece l’Emblema distintivo viene usato per segnalare che una persona o un bene sono collegati al Movimento Internazionale della Croce Rossa e della Mezzaluna Rossa, si parla di ", ForegroundColor = Color.Gray, FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)) });
            // The previous span ends with "si parla di " and this red term closes the sentence, so
            // the two read as one line with the term highlighted.
            text2Str.Spans.Add(new Span { Text = " uso indicativo ", ForegroundColor = Color.Red, FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)) });
            Text2.FormattedText = text2Str;

            FormattedString text3Str = new FormattedString();
            text3Str.Spans.Add(new Span { Text = "In questo caso, l’Emblema distintivo deve essere sempre accompagnato dal nome o dalle iniziali della Società Nazionale e si definisce logo.", ForegroundColor = Color.Gray, FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)) });
            Text3.FormattedText = text3Str;

            FormattedString text4Str = new FormattedString();
            text4Str.Spans.Add(new Span { Text = "Questo, ad esempio, è il logotipo della Croce Rossa Italiana", ForegroundColor = Color.Gray, FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)) });
            Text4.FormattedText = text4Str;
            // This logo image follows Text4, whose sentence introduces it, the same way Im1
            // follows Text1.
            Im2.Source = ImageSource.FromFile("U22.png");

            FormattedString footStr = new FormattedString();
            footStr.Spans.Add(new Span { Text = "Il logo deve essere di dimensioni contenute, per non essere confuso con l’Emblema distintivo a scopo protettivo.", ForegroundColor = Color.Gray, FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)) });
            // Foot is the last text element set, so it closes the page's text.
            Foot.FormattedText = footStr;


        }
    }
}
