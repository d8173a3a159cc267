/*
 * Code-behind for a XAML-compiled page that builds its layout, then sets a fixed title.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Emblema
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CriWebPage : ContentPage
	{
		public CriWebPage()
		{

			InitializeComponent();

			Title = "Croce Rossa";
		}
	}
}
