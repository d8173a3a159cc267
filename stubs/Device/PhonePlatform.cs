// Stand-in for the Xamarin.Forms platform of the phone (its renderer and touch screen): it runs
// the app's pages on a UI loop, gives them the page lifecycle a renderer gives, shows their
// alerts and opens their addresses. No layout or drawing happens here.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace PhoneStandIn
{
    public class PhonePlatform
    {
        public PhonePlatform()
        {
            Device.PlatformServices = new PlatformServices(this);
            DependencyService.Register<ISystemResourcesProvider, SystemResources>();
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, OnAlert);
        }

        public UiLoop Loop { get; } = new UiLoop();

        public Application App { get; private set; }

        /// <summary>Alerts shown since the last look, each closed with its one button.</summary>
        public List<string> Alerts { get; } = new List<string>();

        /// <summary>Addresses opened in the browser since the last look.</summary>
        public List<string> Opened { get; } = new List<string>();

        /// <summary>Creates the app on the UI loop and shows its MainPage.</summary>
        public void Start(Func<Application> createApp)
        {
            Touch(() =>
            {
                App = createApp();
                Enable(App.MainPage);
                App.MainPage.SendAppearing();
            });
        }

        /// <summary>Runs a touch on the UI loop and returns once the app is idle.</summary>
        public void Touch(Action touch) => Loop.Run(touch);

        /// <summary>The page on the screen: the current page of each navigation stack.</summary>
        public Page Shown
        {
            get
            {
                Page page = App.MainPage;
                while (page is NavigationPage nav)
                {
                    page = nav.CurrentPage;
                }
                return page;
            }
        }

        private void Enable(Page page)
        {
            page.IsPlatformEnabled = true;
            if (page is NavigationPage nav)
            {
                nav.Pushed += (s, e) =>
                {
                    var stack = nav.Navigation.NavigationStack;
                    stack[stack.Count - 2].SendDisappearing();
                    Enable(e.Page);
                    e.Page.SendAppearing();
                };
                nav.Popped += (s, e) =>
                {
                    e.Page.SendDisappearing();
                    nav.CurrentPage.SendAppearing();
                };
                Enable(nav.CurrentPage);
            }
            else if (page is TabbedPage tabs)
            {
                foreach (Page child in tabs.Children)
                {
                    Enable(child);
                }
                Page selected = tabs.CurrentPage;
                tabs.CurrentPageChanged += (s, e) =>
                {
                    selected.SendDisappearing();
                    selected = tabs.CurrentPage;
                    selected.SendAppearing();
                };
            }
        }

        private void OnAlert(Page page, AlertArguments alert)
        {
            Alerts.Add((string.IsNullOrEmpty(alert.Title) ? "" : alert.Title + ": ") + alert.Message + " [" + alert.Cancel + "]");
            // A real Xamarin.Forms alert waits for the user's tap, but this stub records the alert
            // and answers at once with false, the cancel result, so DisplayAlert returns without
            // input.
            alert.SetResult(false);
        }

        private class SystemResources : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }

        private class PlatformServices : IPlatformServices
        {
            private readonly PhonePlatform phone;

            public PlatformServices(PhonePlatform phone)
            {
                this.phone = phone;
            }

            public bool IsInvokeRequired => !phone.Loop.IsCurrent;

            public OSAppTheme RequestedTheme => OSAppTheme.Light;

            public string RuntimePlatform => Device.Android;

            public void BeginInvokeOnMainThread(Action action) => phone.Loop.Post(_ => action(), null);

            public void StartTimer(TimeSpan interval, Func<bool> callback)
            {
                Task.Delay(interval).ContinueWith(_ => BeginInvokeOnMainThread(() =>
                {
                    if (callback())
                    {
                        StartTimer(interval, callback);
                    }
                }));
            }

            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
            {
                switch (size)
                {
                    case NamedSize.Micro: return 10;
                    case NamedSize.Small: return 14;
                    case NamedSize.Large: return 22;
                    default: return 18;
                }
            }

            /// <summary>
            /// A real platform opens the address in the browser; this stub only records it in
            /// Opened.
            /// </summary>
            public void OpenUriAction(Uri uri) => phone.Opened.Add(uri.ToString());

            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

            public string GetHash(string input) => input.GetHashCode().ToString("x");

            public string GetMD5Hash(string input) => GetHash(input);

            public Color GetNamedColor(string name) => Color.Default;

            /// <summary>
            /// A real platform gives a ticker that drives animations; here creating one throws, so
            /// an animation cannot run.
            /// </summary>
            public Ticker CreateTicker() => throw new NotSupportedException();

            public Task<System.IO.Stream> GetStreamAsync(Uri uri, System.Threading.CancellationToken cancellationToken) => throw new NotSupportedException();

            public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

            public void QuitApplication()
            {
            }

            /// <summary>
            /// A real platform measures the native control; this stub always gives an empty size
            /// request.
            /// </summary>
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest();
        }
    }
}
