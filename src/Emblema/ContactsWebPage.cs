/*
 * Declares a Xamarin.Forms page whose layout comes from compiled XAML, titled "Contatti".
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Emblema
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContactsWebPage : ContentPage
    {
        public ContactsWebPage()
        {
            // Builds the controls declared in the page's XAML before any other setup runs.
            InitializeComponent();

            Title = "Contatti";
        }
    }
}
