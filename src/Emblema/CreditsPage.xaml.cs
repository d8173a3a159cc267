/*
 * Builds a credits page with a contact form and a tappable contacts image that opens a web
 * address. The send handler checks the name, email and message fields, then mails them through
 * MailService on a background task behind a loading overlay.
 */
using System;
using System.Threading.Tasks;
using Emblema.service;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Emblema {
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class CreditsPage : ContentPage {
		public CreditsPage ()
		{
			this.InitializeComponent ();
			base.Title = "Crediti";
			var tapRecognizer = new TapGestureRecognizer ();
			// Any exception from opening the address is swallowed, so a failed open leaves the
			// page as it is.
			tapRecognizer.Tapped += (s, e) => {
					try {
						Device.OpenUri (new Uri ("http://www.studioesempio.example/"));
					}
					catch (Exception) {
					}
				};
			// On iOS only the text turns red; elsewhere the button gets white text on a red
			// background.
			if (Device.RuntimePlatform == "iOS") {
				this.SendBtn.TextColor = Color.FromHex ("#CC0000");
			}
			else {
				this.SendBtn.TextColor = Color.White;
				this.SendBtn.BackgroundColor = Color.FromHex ("#CC0000");
			}
			this.ContactsImage.GestureRecognizers.Add (tapRecognizer);
		}
		private async void OnSendMessageClicked (object sender, EventArgs e)
		{
			// A null or empty value in any of the three fields stops the send before the email
			// check.
			if (String.IsNullOrEmpty (this.NameEntry.Text) || String.IsNullOrEmpty (this.MailEntry.Text) || String.IsNullOrEmpty (this.Editor.Text)) {
				await base.DisplayAlert ("", "E\' necessario completare tutti i campi", "OK");
				return ;
			}
			// This check is loose: "a@b." passes, since both characters only need to appear
			// somewhere.
			if (!this.MailEntry.Text.Contains ("@") || !this.MailEntry.Text.Contains (".")) {
				await base.DisplayAlert ("", "Email errata", "OK");
				return ;
			}
			var Service = new MailService ();
			// The user is thanked and leaves the page only once the mail is sent; a failed send is
			// reported and the page stays, so the message can be sent again.
			this.activateLoadingView ();
			// Task.Run moves the send off the UI thread, so the overlay shows while it runs.
			var sent = await Task.Run (() => Service.SendSuggerimentiEmail (this.NameEntry.Text, this.MailEntry.Text, this.Editor.Text));
			this.deactivateLoadingView ();
			if (!sent) {
				await base.DisplayAlert ("", "Errore invio messaggio", "OK");
				return ;
			}
			await base.DisplayAlert ("", "Grazie per averci contattato", "OK");
			await Navigation.PopAsync ();
		}
		private void activateLoadingView ()
		{
			loadingIndicator.IsRunning = true;
			loadingIndicator.IsVisible = true;
			LoadingOverlay.IsVisible = true;
		}
		private void deactivateLoadingView ()
		{
			loadingIndicator.IsRunning = false;
			loadingIndicator.IsVisible = false;
			LoadingOverlay.IsVisible = false;
		}
	}
}
