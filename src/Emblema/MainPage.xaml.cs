/*
 * Builds the app's landing screen: the constructor sets a background, hides the navigation bar,
 * fills four labels with rich text and makes four named views open other pages when tapped. Each
 * tap, like the two public click handlers, pushes a newly built page onto this page's Navigation
 * stack. PushAsync needs the page to be hosted inside a NavigationPage. On each appearance the
 * page asks ParamService to load parameters, but only while GlobalConst.creditsEmail_smtp still
 * equals the empty string.
 */
using Emblema.Services;
using Bellarex.Utils;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Emblema
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainPage : ContentPage
    {
        NavigationPage nav;
        public MainPage()
        {
            // InitializeComponent has to run first, because TitleLabel, the text labels and the
            // button views come from the XAML and are null before it.
            InitializeComponent();
            // The cast to FileImageSource is needed because BackgroundImage takes that type, while
            // ImageSource.FromFile returns the base ImageSource.
            BackgroundImage = (FileImageSource)ImageSource.FromFile("background.png");
            nav = new NavigationPage();
            // This only hides the bar while the page sits in a NavigationPage; the page can still
            // be pushed and popped.
            NavigationPage.SetHasNavigationBar(this, false);

            // Emblema Label
            var formattedString = new FormattedString();
            // The title is three bold Large spans that render as one text, with only the middle
            // span in red. The "\n" breaks the line after the first word.
            formattedString.Spans.Add(new Span
            {
                Text = "TUTELARE \n L'",
                ForegroundColor = Color.Black,
                FontAttributes = FontAttributes.Bold,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label))
            }
            );
            formattedString.Spans.Add(new Span
            {
                Text = "EMBLEMA ",
                ForegroundColor = Color.Red,
                FontAttributes = FontAttributes.Bold,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label))
            }
            );
            formattedString.Spans.Add(new Span
            {
                Text = "PER PROTEGGERE L'UMANITÀ",
                ForegroundColor = Color.Black,
                FontAttributes = FontAttributes.Bold,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label))
            }
            );
            // Setting FormattedText makes the label show these spans instead of any plain Text it
            // had.
            TitleLabel.FormattedText = formattedString;

            // Text Label1
            var formattedString1 = new FormattedString();
            // The body alternates Medium plain spans with Large bold spans to stress the key
            // phrases. Spans join with nothing between them, so each span's text ends with its own
            // space.
            formattedString1.Spans.Add(new Span
            {
                Text = "In tempo di guerra, una ",
                ForegroundColor = Color.Black,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label))
            }
            );
            formattedString1.Spans.Add(new Span
            {
                Text = "croce rossa ",
                ForegroundColor = Color.Black,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
                FontAttributes = FontAttributes.Bold
            }
            );
            formattedString1.Spans.Add(new Span
            {
                Text = "su ",
                ForegroundColor = Color.Black,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label))
            }
            );
            formattedString1.Spans.Add(new Span
            {
                Text = "fondo bianco ",
                ForegroundColor = Color.Black,
                FontAttributes = FontAttributes.Bold,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label))
            }
            );
            formattedString1.Spans.Add(new Span
            {
                Text = "significa \"non sparare\". E' l'espressione visibile che un'",
                ForegroundColor = Color.Black,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label))
            }
            );
            formattedString1.Spans.Add(new Span
            {
                Text = "assistenza umanitaria imparziale ",
                ForegroundColor = Color.Black,
                FontAttributes = FontAttributes.Bold,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label))
            }
            );
            formattedString1.Spans.Add(new Span
            {
                Text = "è disponibile ",
                ForegroundColor = Color.Black,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label))
            }
            );
            formattedString1.Spans.Add(new Span
            {
                Text = "per tutti coloro che ne abbiano bisogno.",
                ForegroundColor = Color.Black,
                FontAttributes = FontAttributes.Bold,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label))
            }
            );
            TextLabel1.FormattedText = formattedString1;

            // Text Label2
            var formattedString2 = new FormattedString();
            // A single span is enough here, and it is built the same way so all labels share
            // colour and size handling.
            formattedString2.Spans.Add(new Span
            {
                Text = "Se durante un conflitto armato il suo significato viene frainteso, le persone possono morire.",
                ForegroundColor = Color.Black,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label))
            }
            );
            TextLabel2.FormattedText = formattedString2;

            // Text Label3
            var formattedString3 = new FormattedString();
            formattedString3.Spans.Add(new Span
            {
                Text = "Con questa App, tu puoi tutelare l’Emblema distintivo che protegge le vite.",
                ForegroundColor = Color.Black,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label))
            }
            );
            TextLabel3.FormattedText = formattedString3;

            // Cri Button
            var cri = new TapGestureRecognizer();
            // Each tap builds a fresh page, so tapping twice before the first push finishes stacks
            // two copies. Any exception thrown while starting the push is dropped without notice.
            cri.Tapped += (s, e) => {
                try
                {
                    Navigation.PushAsync(new CriWebPage());
                }
                catch (Exception)
                {
                }
            };
            // Adding the recognizer makes the whole CriButton view respond to taps. The same
            // pattern follows for the credits, contacts and donations views.
            CriButton.GestureRecognizers.Add(cri);

            // App Button
            var app = new TapGestureRecognizer();
            app.Tapped += (s, e) => {
                try
                {
                    Navigation.PushAsync(new CreditsPage());
                }
                catch (Exception)
                {
                }
            };
            AppButton.GestureRecognizers.Add(app);

            // Contatti Button
            var contatti = new TapGestureRecognizer();
            contatti.Tapped += (s, e) => {
                try
                {
                    Navigation.PushAsync(new ContactsWebPage());
                }
                catch (Exception)
                {
                }
            };
            ContattiButton.GestureRecognizers.Add(contatti);

            // Donazioni Button
            var donazioni = new TapGestureRecognizer();
            donazioni.Tapped += (s, e) => {
                try
                {
                    Navigation.PushAsync(new DonazioniWebPage());
                }
                catch (Exception)
                {
                }
            };
            DonazioniButton.GestureRecognizers.Add(donazioni);

            // This copies the Width that EmblemaButton reports at this moment into AbusiButton's
            // WidthRequest.
            AbusiButton.WidthRequest = EmblemaButton.Width;
        }

        /// <summary>
        /// The method is async void so it can await the parameter fetch. base.OnAppearing runs
        /// first so the platform's appearing work happens before the fetch.
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();

            try
            {
                // The fetch is skipped whenever creditsEmail_smtp holds any non-empty value.
                if (GlobalConst.creditsEmail_smtp == "")
                {
                    ParamService s = new ParamService();
                    // Failures from creating the service or from GetParam are swallowed, so the
                    // page still shows when the fetch fails.
                    await s.GetParam();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The push is awaited, so a failure here is not caught in this method, unlike in the tap
        /// handlers.
        /// </summary>
        public async void OnEmblemaClicked(object o, EventArgs ev)
        {
            await Navigation.PushAsync(new MainTabbedPage());
        }

        /// <summary>
        /// Like OnEmblemaClicked, this builds a new ReportPage on every call and pushes it onto the
        /// same stack.
        /// </summary>
        public async void OnAbusiClicked(object o, EventArgs ev)
        {
            await Navigation.PushAsync(new ReportPage());
        }
    }
}
