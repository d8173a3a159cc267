/*
 * Code-behind for a XAML-compiled page that builds its layout, then sets a fixed title.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Emblema
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class DonazioniWebPage : ContentPage
	{
		public DonazioniWebPage()
		{

			InitializeComponent();

			Title = "Donazioni";
		}
	}
}
