/*
 * Fills a static information page in code once it is built. The constructor first loads the XAML
 * layout. It then gives each named label (Tit, Header, Text, Footer) a one-span formatted Italian
 * text and sets the two image views (Im1, Im2) from bundled files. All the work happens once,
 * inside the constructor, and no state is kept afterwards.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Emblema
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EmblemaPage : ContentPage
    {
		public EmblemaPage ()
		{
			// This must run first, because it creates the XAML-named fields Tit, Header, Im1 and
			// the rest; assigning to them any earlier would hit null references.
			InitializeComponent ();
            // The comparison is exact and case-sensitive, so the title is set only when the
            // platform string is exactly "iOS"; on other platforms the constructor leaves Title
            // untouched.
            if (Device.RuntimePlatform.Equals("iOS"))
            { this.Title = "L'Emblema"; }
            var labeltitolo = new FormattedString();
            // The font size is the platform's Large named size for Label, so it varies per device
            // instead of being a fixed number; every span below reuses that same size.
            labeltitolo.Spans.Add(new Span { Text = "Perché l’Emblema distintivo della croce rossa è così importante?", ForegroundColor = Color.Red, FontAttributes = FontAttributes.Bold, FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)) });
            Tit.FormattedText = labeltitolo;


            // The header, body and footer spans share gray text at the Large size; only the title
            // span is red and bold.
            var labelHeader = new FormattedString();
            labelHeader.Spans.Add(new Span { Text = "Ogni giorno, uomini e donne della Croce Rossa operano in zone di conflitto armato, in caso di disastri naturali o nelle emergenze sanitarie."+
                    " La capacità di portare a termine in sicurezza la loro missione umanitaria e proteggere le persone che hanno in cura, "+
                    "dipende dall’accettazione universale dell’Emblema distintivo della croce rossa quale segno di neutralità e protezione."+
                    " In qualsiasi parte del mondo, una croce rossa significa \"non sparare – noi non facciamo parte del combattimento\"."
                    , ForegroundColor = Color.Gray,  FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)) });
            Header.FormattedText = labelHeader;
            // The file name is resolved per platform, so E1.png must be bundled as a resource in
            // each platform project.
            Im1.Source = ImageSource.FromFile("E1.png");

            var labelText = new FormattedString();
            labelText.Spans.Add(new Span
            {
                Text = "L’Emblema distintivo è protetto dal diritto internazionale sino dal 1864 ed è ugualmente tutelato dalle Leggi italiane. In omaggio alla Svizzera, "+
                        "l’Emblema è ottenuto invertendo i colori della bandiera elvetica, una croce bianca su fondo rosso, riconoscendone così il collegamento storico"+
                        " con la nazione che ha dato alla luce le Convenzioni di Ginevra e il Movimento Internazionale della Croce Rossa e della Mezzaluna Rossa."+
                        " Non vi è quindi alcun significato religioso. In diverse parti del mondo, al posto di una croce rossa si usa invece una mezzaluna rossa "+
                        "o un cristallo rosso, sempre su fondo bianco. Entrambi questi emblemi distintivi hanno lo stesso significato e la stessa valenza della "+
                        "croce rossa, godendo della medesima protezione da parte del diritto internazionale."
                ,
                ForegroundColor = Color.Gray,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label))
            });
            Text.FormattedText = labelText;
            // Like E1.png, this file name is resolved by each platform from its own bundled
            // resources.
            Im2.Source = ImageSource.FromFile("E22.png");



            var labelFooter = new FormattedString();
            labelFooter.Spans.Add(new Span
            {
                Text = "Gli usi non autorizzati dell’Emblema distintivo contribuiscono a creare confusione su ciò che rappresenta,"+
                       " diminuendone il valore e mettendo a rischio vite umane."
                ,
                ForegroundColor = Color.Gray,               
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label))
            });
            // Setting FormattedText replaces whatever text the label held before.
            Footer.FormattedText = labelFooter;
        }
	}
}
