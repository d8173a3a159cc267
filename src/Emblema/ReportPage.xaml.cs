/*
 * A report form page where the user fills in text fields, attaches one photo from the camera or
 * the gallery and sends it all by mail. Both photo handlers show a preview in PhotoImage and keep
 * a second stream in photoAquired for the attachment. The send handler treats a non-null
 * PhotoImage.Source as proof that a photo exists. After a successful send the page closes itself.
 */
using Emblema.service;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using Plugin.Media;
using Plugin.Media.Abstractions;

namespace Emblema
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReportPage : ContentPage
    {

        /// <summary>
        /// Holds the stream of the last photo taken or picked, and it is passed to the mail service
        /// as the attachment. It is a separate stream from the one the image preview reads. It is
        /// closed when a new photo replaces it or once the report is sent.
        /// </summary>
        private Stream photoAquired;

        public ReportPage()
        {
            InitializeComponent();
            Title = "Report";
            // The preview starts hidden and without a Source, so the send check fails until a
            // photo has actually been taken or picked.
            PhotoImage.IsEnabled = false;
            PhotoImage.IsVisible = false;
        }

        public async void OnReportClicked(object o, EventArgs ev)
        {
            // Each pushed page is a new instance with its own photo and field state.
            await Navigation.PushAsync(new ReportPage());
        }

        public async void OnScattaClicked(object o, EventArgs ev)
        {
            MediaFile photo;
            try
            {
                // Initialize is awaited before the capability flags are read.
                await CrossMedia.Current.Initialize();

                // Both the camera and photo capture must be available; otherwise the handler
                // returns and any earlier photo stays attached.
                if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
                {
                    await DisplayAlert("", "Videocamera non disponibile", "OK");
                    return;
                }

                photo = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
                {
                    PhotoSize = PhotoSize.Small,
                    CompressionQuality = 20
                });

                // A null result means no photo came back, so the current preview and stream are
                // left untouched.
                if (photo != null)
                {
                    PhotoImage.IsEnabled = true;
                    PhotoImage.IsVisible = true;
                    // The old Source is cleared and the old attachment stream is disposed before
                    // either is replaced, so only the latest photo's stream is held.
                    PhotoImage.Source = null;
                    photoAquired?.Dispose();
                    photoAquired = null;
                    // The preview opens its stream through this callback when it loads the image,
                    // apart from the attachment stream opened below.
                    PhotoImage.Source = ImageSource.FromStream(() =>
                    {
                        return photo.GetStream();
                    });
                    photoAquired = photo.GetStream();
                }
            }
            catch (Exception e)
            {
                // Any exception in the capture flow ends here with a generic error alert.
                await DisplayAlert("", "Errore acquisizione immagine", "OK");
            }
        }

        public async void OnCaricaClicked(object o, EventArgs ev)
        {
            MediaFile photo;
            try
            {
                await CrossMedia.Current.Initialize();

                // Unlike the camera handler, only pick support is checked, and no compression
                // quality is set.
                if (!CrossMedia.Current.IsPickPhotoSupported)
                {
                    await DisplayAlert("", "Videocamera non disponibile", "OK");
                    return;
                }

                photo = await CrossMedia.Current.PickPhotoAsync(new PickMediaOptions
                {
                    PhotoSize = PhotoSize.Small
                });

                if (photo != null)
                {
                    PhotoImage.IsEnabled = true;
                    PhotoImage.IsVisible = true;
                    PhotoImage.Source = ImageSource.FromStream(() =>
                        {
                            return photo.GetStream();
                        });
                    // The previous attachment stream is closed before the new one is stored.
                    photoAquired?.Dispose();
                    photoAquired = photo.GetStream();
                }
            }
            catch (Exception e)
            {
                await DisplayAlert("", "Errore acquisizione immagine", "OK");
            }
        }

        public async void OnInviaClicked(object o, EventArgs ev)
        {
            // Checks run in order (address, product, e-mail, photo), and only the first missing
            // item is reported. The phone, NoCo, personal phone and note fields are not checked
            // and are passed as they are.
            if (string.IsNullOrEmpty(IndirizzoLbl.Text))
            {
                await DisplayAlert("", "E' necessario indicare l'indirizzo/località dell'abuso", "OK");
            }
            else if (string.IsNullOrEmpty(ProdottoLbl.Text))
            {
                await DisplayAlert("", "E' necessario indicare il nome del prodotto o dell'attività", "OK");
            }
            else if (string.IsNullOrEmpty(MailLbl.Text))
            {
                await DisplayAlert("", "E' necessario indicare l'indirizzo e-mail", "OK");
            }
            else if (PhotoImage.Source == null)
            {
                await DisplayAlert("", "E' necessario inserire una foto", "OK");
            }
            else
            {
                MailService Service = new MailService();
                // The send runs on a worker thread. The thanks alert and the page pop follow only
                // once the mail is sent; a failure is shown and the page stays for another try.
                activateLoadingView();
                // Awaiting Task.Run keeps the UI thread free during the send, and execution
                // resumes on it before the overlay is hidden.
                bool sent = await Task.Run(() => Service.SendAbusoEmail(
                    IndirizzoLbl.Text,
                    ProdottoLbl.Text,
                    TelLbl.Text,
                    NoCoLbl.Text,
                    MailLbl.Text,
                    TelPersLbl.Text,
                    NoteLbl.Text,
                    photoAquired
                ));
                deactivateLoadingView();
                if (!sent)
                {
                    await DisplayAlert("", "Errore invio messaggio", "OK");
                    return;
                }
                // The stream is disposed only after a successful send; on failure it stays open so
                // the user can retry with the same photo.
                photoAquired.Dispose();
                await DisplayAlert("", "Grazie per averci contattato", "OK");
                await Navigation.PopAsync();
            }
        }

        /// <summary>
        /// Shows the spinner and the overlay while the mail is being sent.
        /// </summary>
        private void activateLoadingView()
        {
            loadingIndicator.IsRunning = true;
            loadingIndicator.IsVisible = true;
            LoadingOverlay.IsVisible = true;
        }

        /// <summary>
        /// Runs once the send task returns, whether the mail was sent or not.
        /// </summary>
        private void deactivateLoadingView()
        {
            loadingIndicator.IsRunning = false;
            loadingIndicator.IsVisible = false;
            LoadingOverlay.IsVisible = false;
        }
    }
}
