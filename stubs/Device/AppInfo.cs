// Stand-in for Xamarin.Essentials' AppInfo: the package name under which the stand-in phone
// installed the app, set by the phone when it loads the app.
namespace Xamarin.Essentials
{
    public static class AppInfo
    {
        public static string PackageName { get; set; }
    }
}
