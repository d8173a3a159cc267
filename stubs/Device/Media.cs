// Stand-in for the Xam.Plugin.Media camera plug-in: the stand-in phone's camera and photo library.
// The photo it hands back is the picture file that the phone's user put before the camera or chose
// in the library (PhoneCamera.PicturePath); with none, a capture ends as cancelled (null).
using System.IO;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media
{
    public static class CrossMedia
    {
        public static PhoneCamera Camera { get; } = new PhoneCamera();

        public static IMedia Current => Camera;
    }

    public class PhoneCamera : IMedia
    {
        public string PicturePath { get; set; }

        public bool IsCameraAvailable => true;

        public bool IsTakePhotoSupported => true;

        public bool IsPickPhotoSupported => true;

        public Task<bool> Initialize() => Task.FromResult(true);

        public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options) => Task.FromResult(Picture());

        public Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null) => Task.FromResult(Picture());

        private MediaFile Picture() => PicturePath == null ? null : new MediaFile(PicturePath);
    }
}

namespace Plugin.Media.Abstractions
{
    public interface IMedia
    {
        bool IsCameraAvailable { get; }
        bool IsTakePhotoSupported { get; }
        bool IsPickPhotoSupported { get; }
        Task<bool> Initialize();
        Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options);
        Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null);
    }

    public class MediaFile
    {
        private readonly string path;

        public MediaFile(string path)
        {
            this.path = path;
        }

        /// <summary>A new read stream on the photo at each call.</summary>
        public Stream GetStream() => File.OpenRead(path);
    }

    public enum PhotoSize
    {
        Small
    }

    public class PickMediaOptions
    {
        public PhotoSize PhotoSize { get; set; }
    }

    public class StoreCameraMediaOptions
    {
        public PhotoSize PhotoSize { get; set; }
        public int CompressionQuality { get; set; }
    }
}
