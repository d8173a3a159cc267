/*
 * Builds the app's root tab container: five content pages are created, each given a bundled image
 * file as its tab icon, and appended as tabs; a report handler pushes a separate report page onto
 * the navigation stack.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Emblema
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MainTabbedPage : TabbedPage
	{
		public MainTabbedPage ()
		{
			InitializeComponent ();
			Title = "L'Emblema";
            ContentPage page1 = new EmblemaPage();
            // FromFile returns an ImageSource, so the cast is needed because Icon is typed as
            // FileImageSource.
            page1.Icon = (FileImageSource)ImageSource.FromFile("emblema.png");
            ContentPage page2 = new GuidaPage();
            page2.Icon = (FileImageSource)ImageSource.FromFile("book.png");
            ContentPage page3 = new ProteggerePage();
            page3.Icon = (FileImageSource)ImageSource.FromFile("guida.png");
            ContentPage page4 = new AbusiPage();
            page4.Icon = (FileImageSource)ImageSource.FromFile("warning.png");
            ContentPage page5 = new ChecklistPage();
            page5.Icon = (FileImageSource)ImageSource.FromFile("check.png");

            // Tabs appear in the order they are added here.
            Children.Add(page1);
            Children.Add(page2);
            Children.Add(page3);
            Children.Add(page4);
            Children.Add(page5);
        }

        public async void OnReportClicked(object o, EventArgs ev) {
            // PushAsync only works when this page sits inside a NavigationPage.
            await Navigation.PushAsync(new ReportPage());
        }
	}
}
