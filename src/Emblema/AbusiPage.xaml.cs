/*
 * Fills a Xamarin.Forms content page with fixed Italian text about unauthorized use of a
 * distinctive emblem, laid out as titled sections with pictures. All the work happens once, in the
 * constructor. After the XAML-generated controls exist, each label gets a FormattedString built
 * from styled spans and each image gets a bundled file. Nothing is read from outside, and no state
 * is kept afterwards.
 */
using System;
using Xamarin.Forms;
using MediaPlugin = Plugin.Media.CrossMedia;
using Xamarin.Forms.Xaml;
using Bellarex.Utils;
using Xamarin.Essentials;
using Emblema.Services;

namespace Emblema
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AbusiPage : ContentPage
    {

        public AbusiPage()
        {
            // Creates the controls named in the XAML (Tit, Header1, Im1 and the rest); every later
            // assignment dereferences them, so this call must come first or they are null.
            InitializeComponent();


            // Ordinal, case-sensitive match on the platform string; on any other platform this
            // constructor leaves Title unassigned.
            if (Device.RuntimePlatform.Equals("iOS"))
            {
                Title = "Abusi"; 
            }


            // Title
            FormattedString TitleStr = new FormattedString();
            // Section headings use red bold spans while body text uses gray, so colour marks a
            // heading. Every span asks Device.GetNamedSize for Label's Large size, which lets the
            // text follow each platform's idea of large instead of a fixed point size.
            TitleStr.Spans.Add(new Span
            {
                Text = "Cosa è un abuso dell’Emblema distintivo?",
                ForegroundColor = Color.Red,
                FontAttributes = FontAttributes.Bold,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label))
            });
            this.Tit.FormattedText = TitleStr;

            // Header1
            FormattedString headerStr1 = new FormattedString();
            // Spans are joined with no separator, so the trailing spaces in "L' " and "abuso " are
            // what keep the words apart when rendered; the middle span adds bold to highlight the
            // key term.
            headerStr1.Spans.Add(new Span
            {

                Text = "L' ",
                ForegroundColor = Color.Gray,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label))
            });

            headerStr1.Spans.Add(new Span
            {

                Text = "abuso ",
                ForegroundColor = Color.Gray,
                FontAttributes = FontAttributes.Bold,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label))
            });


            headerStr1.Spans.Add(new Span
            {

                Text = "è qualsiasi utilizzo non autorizzato di una croce rossa su fondo bianco o della denominazione “Croce Rossa”.",
                ForegroundColor = Color.Gray,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label))
            });


            // Setting FormattedText takes precedence over any plain Text on the label; the local
            // FormattedString is not touched again after this.
            this.Header1.FormattedText = headerStr1;

            // Header2
            FormattedString headerStr2 = new FormattedString();
            headerStr2.Spans.Add(new Span
            {

                Text = "L’Emblema distintivo della croce rossa è uno dei simboli più conosciuti al mondo. La familiarità con esso aiuta a capire perché molte persone credono - erroneamente - che possa essere usato per una vasta gamma di scopi. In realtà, qualsiasi uso non autorizzato di una croce rossa su fondo bianco è proibito internazionalmente dalle Convenzioni di Ginevra e dalle Leggi italiane.",
                ForegroundColor = Color.Gray,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label))
            });

            this.Header2.FormattedText = headerStr2;

            // Header3
            FormattedString headerStr3 = new FormattedString();
            headerStr3.Spans.Add(new Span
            {

                Text = "Gli usi non autorizzati dell’Emblema distintivo contribuiscono a creare confusione su ciò che rappresenta, diminuendone il valore e mettendo a rischio vite umane.",
                ForegroundColor = Color.Gray,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label))
            });

            this.Header3.FormattedText = headerStr3;


            // Header4
            FormattedString headerStr4 = new FormattedString();
            headerStr4.Spans.Add(new Span
            {

                Text = "L’abuso più grave è quello commesso durante un conflitto armato, quando si utilizza l’Emblema distintivo per proteggere combattenti o equipaggiamenti militari, ingannando il nemico.",
                ForegroundColor = Color.Gray,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label))
            });

            this.Header4.FormattedText = headerStr4;

            // The image is looked up by file name in each platform's app resources, so the same
            // name has to exist on every platform that shows this page.
            this.Im1.Source = ImageSource.FromFile("A1.png");

            // Text1
            FormattedString TextStr1 = new FormattedString();
            // The paragraph ends with a space and the bold span supplies the term, producing one
            // continuous sentence with an emphasised final phrase.
            TextStr1.Spans.Add(new Span
            {

                Text = "Già nella vita quotidiana si possono però vedere numerosi abusi. Esempi tipici comprendono marchi commerciali o loghi di associazioni, materiale pubblicitario, giochi, kit di primo soccorso, ambulatori medici. In questo caso si parla di ",
                ForegroundColor = Color.Gray,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label))
            });

            TextStr1.Spans.Add(new Span
            {

                Text = "uso improprio.",
                ForegroundColor = Color.Gray,
                FontAttributes = FontAttributes.Bold,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label))
            });

            this.Text1.FormattedText = TextStr1;

            this.Im2.Source = ImageSource.FromFile("A2.png");


            // Text2
            FormattedString TextStr2 = new FormattedString();
            // Three spans form one sentence: a plain lead-in, a bold term and a plain
            // continuation; the continuation starts with a comma, so no space is needed before it.
            TextStr2.Spans.Add(new Span
            {

                Text = "Anche l’uso di un simbolo che assomiglia alla croce rossa è però un abuso; si tratta di un’ ",
                ForegroundColor = Color.Gray,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label))
            });
            TextStr2.Spans.Add(new Span
            {

                Text = "imitazione",
                ForegroundColor = Color.Gray,
                FontAttributes = FontAttributes.Bold,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label))
            });
            TextStr2.Spans.Add(new Span
            {

                Text = ", che può generare confusione per forma e/o colore con l’Emblema distintivo.",
                ForegroundColor = Color.Gray,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label))
            });

            this.Text2.FormattedText = TextStr2;

            this.Im3.Source = ImageSource.FromFile("A3.png");

            // Tit2
            FormattedString TitleStr2 = new FormattedString();
            // The second heading reuses the red bold styling of the first and opens the section on
            // alternatives.
            TitleStr2.Spans.Add(new Span
            {
                Text = "Quali alternative?",
                ForegroundColor = Color.Red,
                FontAttributes = FontAttributes.Bold,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label))
            });
            this.Tit2.FormattedText = TitleStr2;

            FormattedString TextStr21 = new FormattedString();
            // The two literals are concatenated at compile time; the leading space on the second
            // one separates the sentences.
            TextStr21.Spans.Add(new Span
            {

                Text = "Spesso un dialogo tra la Croce Rossa Italiana e chi commette un abuso può portare ad interromperne volontariamente l’uso non autorizzato." +
                " Nei casi più gravi può essere però necessario procedere per vie legali, nel rispetto della Legge italiana, per quanto questa sia l’ultima delle misure previste.",
                ForegroundColor = Color.Gray,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label))
            });

            this.Text21.FormattedText = TextStr21;

            FormattedString TextStr22 = new FormattedString();
            // Also joined with a leading space; the text ends with a colon that leads into the
            // image placed after it.
            TextStr22.Spans.Add(new Span
            {

                Text = "Sin da quando si elabora un nuovo marchio commerciale o il logo di un’associazione, si può chiedere una consulenza alla CRI, per capire quale simbolo si può autorizzare." +
                " Ad esempio, esistono già simboli specifici per altre attività sanitarie:",
                ForegroundColor = Color.Gray,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label))
            });

            this.Text22.FormattedText = TextStr22;

            // This is the last element filled; the page has no handlers or further logic after
            // this.
            this.Im4.Source = ImageSource.FromFile("A4.png");


        }


    }
}
