// The stand-in phone: installs the app, starts it on the stand-in platform and prints its screen
// as text after the start and after each command read from standard input.
using System;
using Bellarex.Utils;
using Emblema;
using PhoneStandIn;
using Xamarin.Essentials;

AppInfo.PackageName = typeof(App).Assembly.GetName().Name;
string paramUrl = Environment.GetEnvironmentVariable("EMBLEMA_PARAM_URL");
if (!string.IsNullOrEmpty(paramUrl))
{
    GlobalConst.AdminParamApiUrl = paramUrl;
}

var platform = new PhonePlatform();
platform.Start(() => new App());
var screen = new Screen(platform);
screen.Print();

string line;
while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
{
    screen.Command(line.Trim());
}
