namespace Emblema {
	[global::Xamarin.Forms.Xaml.XamlCompilation (global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
	public partial class CreditsPage : global::Xamarin.Forms.ContentPage {
		public CreditsPage ()
		{
			this.InitializeComponent ();
			base.Title = "Crediti";
			var tapRecognizer = new global::Xamarin.Forms.TapGestureRecognizer ();
			tapRecognizer.Tapped += ((global::System.EventHandler)((s, e) => {
					// Any failure to open the site is swallowed, so tapping the logo never
					// surfaces an error.
					try {
						global::Xamarin.Forms.Device.OpenUri (new global::System.Uri ("http://www.studioesempio.example/"));
					}
					catch (global::System.Exception _) {
					}
				}
			));
			// On iOS only the text turns red and the background stays white; elsewhere the button
			// is filled red with white text.
			if (global::Xamarin.Forms.Device.RuntimePlatform == "iOS") {
				this.SendBtn.TextColor = global::Xamarin.Forms.Color.FromHex ("#CC0000");
			}
			else {
				this.SendBtn.TextColor = global::Xamarin.Forms.Color.White;
				this.SendBtn.BackgroundColor = global::Xamarin.Forms.Color.FromHex ("#CC0000");
			}
			this.ContactsImage.GestureRecognizers.Add (tapRecognizer);
		}
		private async void OnSendMessageClicked (object sender, global::System.EventArgs e)
		{
			// Whitespace-only input counts as filled, since only null or empty is rejected.
			if ((global::System.String.IsNullOrEmpty (this.NameEntry.Text) || global::System.String.IsNullOrEmpty (this.MailEntry.Text) || global::System.String.IsNullOrEmpty (this.Editor.Text))) {
				await base.DisplayAlert ("", "E\' necessario completare tutti i campi", "OK");
				return ;
			}
			// Only checks that "@" and "." both appear somewhere, in any order; "a.b@c" passes.
			if ((!this.MailEntry.Text.Contains ("@") || !this.MailEntry.Text.Contains ("."))) {
				await base.DisplayAlert ("", "Email errata", "OK");
				return ;
			}
			var Service = new global::Emblema.service.MailService ();
			// The user is thanked and leaves the page only once the mail is sent; a failed send is
			// reported and the page stays, so the message can be sent again.
			this.activateLoadingView ();
			var sent = await global::System.Threading.Tasks.Task.Run<bool> (((global::System.Func<global::System.Threading.Tasks.Task<bool>>)(() => Service.SendSuggerimentiEmail (this.NameEntry.Text, this.MailEntry.Text, this.Editor.Text))));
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
