/*
 * Builds a static information page: the constructor loads the XAML-defined controls, sets a title
 * on iOS only, fills four named controls with single-span formatted Italian text, and loads one
 * image from a bundled file.
 */
using System;
using System.Net.Http;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Internals;
using Plugin.Media;
using Plugin.Media.Abstractions;
using System.Net.NetworkInformation;
using Newtonsoft.Json;
using Xamarin.Forms.PlatformConfiguration;

namespace Emblema
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProteggerePage : ContentPage
    {
        public ProteggerePage()
        {
            // This must run first because it creates the named controls Tit, Header, Im1, Text and
            // Footer that the following lines assign.
            InitializeComponent();

            // Only iOS gets a title set here; on other platforms the page keeps whatever the XAML
            // sets.
            if (Device.RuntimePlatform.Equals("iOS"))
            {
                this.Title = "Proteggere";
            }

            FormattedString f1 = new FormattedString();

            // The heading span is bold and red. Putting the style on the span rather than the
            // control keeps it with this text.
            f1.Spans.Add(new Span
            {
                Text = "Come si può proteggere l' Emblema distintivo?",
                FontAttributes = FontAttributes.Bold,
                ForegroundColor = Color.Red,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
            });

            Tit.FormattedText = f1;

            FormattedString f2 = new FormattedString();

            // The body spans leave out FontAttributes, so they render at normal weight in gray.
            // Every span uses the Large named size for Label, so the size follows each platform's
            // own scale.
            f2.Spans.Add(new Span
            {
                Text = "Per rispettare l’Emblema distintivo nei conflitti armati, bisogna comprenderne bene il suo significato e il suo valore sin dal tempo di pace. La vita delle persone durante i conflitti armati dipende da questo e per tale motivo abbiamo bisogno del tuo aiuto.",
                ForegroundColor = Color.Gray,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
            });

            Header.FormattedText = f2;


            // The image is resolved by file name from the app's platform resources, not from a URL
            // or stream.
            Im1.Source = ImageSource.FromFile("P1.png");

            FormattedString f3 = new FormattedString();

            f3.Spans.Add(new Span
            {
                Text = "La Croce Rossa Italiana ha il compito di tutelare l’Emblema distintivo, esaminandone qualsiasi uso improprio, ad esempio nella pubblicità o per scopi commerciali. Così facendo, si assicura che l’Emblema distintivo possa proteggere gli operatori della Croce Rossa, il personale sanitario e religioso delle Forze Armate e tutte le persone che da loro vengono soccorse.",
                ForegroundColor = Color.Gray,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
            });

            Text.FormattedText = f3;

            FormattedString f4 = new FormattedString();

            f4.Spans.Add(new Span
            {
                Text = "Tu puoi avere un ruolo vitale nella tutela dell’Emblema distintivo, usando questa App per segnalarne qualsiasi abuso che trovi.",
                ForegroundColor = Color.Gray,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
            });

            Footer.FormattedText = f4;
        }
    }
}
