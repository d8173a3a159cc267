using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Bellarex.Utils;
using PhoneStandIn;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

// GlobalConst and the Xamarin.Forms state are static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Emblema.Tests
{
    /// <summary>Starts the app on the stand-in phone as the phone program does, and acts on its pages.</summary>
    static class Phone
    {
        /// <summary>The mail settings as before a fetch, with the parameter service at a closed port.</summary>
        public static void ResetSettings()
        {
            // The port's listener is already stopped, so nothing answers there unless something
            // else binds it.
            GlobalConst.AdminParamApiUrl = "http://127.0.0.1:" + FreePort() + "/api/ServerAppUtility/v1/appparam/param";
            GlobalConst.creditsEmail_smtp = "";
            GlobalConst.creditsEmail_username = "";
            GlobalConst.creditsEmail_password = "";
            GlobalConst.creditsEmail_from = "";
            GlobalConst.creditsEmail_toDigital = "";
            GlobalConst.creditsEmail_toCri = "";
            GlobalConst.creditsEmail_port = 0;
            GlobalConst.creditsEmail_enableSsl = false;
        }

        public static PhonePlatform Start()
        {
            // Set before the App is constructed, so the App sees the test assembly's name.
            AppInfo.PackageName = typeof(App).Assembly.GetName().Name;
            var phone = new PhonePlatform();
            phone.Start(() => new App());
            return phone;
        }

        public static int FreePort()
        {
            // Port 0 lets the system pick an unused port, which LocalEndpoint shows once Start has
            // bound it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Pre-order walk that yields the element first, then each logical child's whole subtree in
        /// turn.
        /// </summary>
        public static IEnumerable<Element> Views(Element element) =>
            new[] { element }.Concat(((IElementController)element).LogicalChildren.SelectMany(Views));

        /// <summary>
        /// Single throws unless exactly one button on the shown page has this text.
        /// </summary>
        public static void Click(this PhonePlatform phone, string text) =>
            phone.Touch(((IButtonController)Views(phone.Shown).OfType<Button>().Single(b => b.Text == text)).SendClicked);

        /// <summary>
        /// Single throws unless the view has exactly one tap recognizer.
        /// </summary>
        public static void Tap(this PhonePlatform phone, View view) =>
            phone.Touch(() => view.GestureRecognizers.OfType<TapGestureRecognizer>().Single().SendTapped(view));

        public static void Type(this PhonePlatform phone, string name, string text) =>
            phone.Touch(() => phone.Shown.FindByName<InputView>(name).Text = text);
    }
}
