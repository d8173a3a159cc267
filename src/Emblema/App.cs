/*
 * Starts the app with MainPage at the root of a navigation stack.
 */
using Xamarin.Forms;

namespace Emblema
{
    public class App : Application
    {
        public App()
        {
            MainPage = new NavigationPage(new MainPage());
        }
    }
}
