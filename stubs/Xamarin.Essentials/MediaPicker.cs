// Stand-in for Xamarin.Essentials' MediaPicker: the camera is a device, so the photo it takes is
// the file that the device stand-in holds for the next shot, or none (the user cancelled).
using System.IO;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public class MediaPickerOptions
    {
    }

    public class FileResult
    {
        public string FullPath { get; }

        public string FileName => Path.GetFileName(FullPath);

        public FileResult(string fullPath)
        {
            FullPath = fullPath;
        }

        public Task<Stream> OpenReadAsync() => Task.FromResult<Stream>(File.OpenRead(FullPath));
    }

    public static class MediaPicker
    {
        /// <summary>
        /// The photo file that the camera takes next, set by the device stand-in; taken once.
        /// </summary>
        public static string NextPhoto;

        public static Task<FileResult> CapturePhotoAsync(MediaPickerOptions options = null)
        {
            var Photo = NextPhoto;
            NextPhoto = null;
            return Task.FromResult(Photo == null ? null : new FileResult(Photo));
        }
    }
}
