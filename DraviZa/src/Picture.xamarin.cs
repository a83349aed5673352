/*
 * Takes a photo with the device camera through the Xamarin.Essentials MediaPicker and returns its
 * bytes and file extension as a tuple. Ok is true only when a photo was captured and its stream
 * had a nonzero length; otherwise the extension and bytes come back empty.
 */
using System.IO;
using System.Threading.Tasks;

using Xamarin.Essentials;

namespace DraviZa
    {
    class Picture
        {
        //----------------------------------
        public static async Task<(bool Ok, string Extension, byte[] Bytes)> Get()
            {
            bool Ok = false;
            string Extension = "";
            byte[] Bytes = new byte[] { };
            try
                {
                // A cancelled capture yields null, which leaves Ok false.
                var Photo = await MediaPicker.CapturePhotoAsync();
                if (Photo != null)
                    {
                    using (Stream stream = await Photo.OpenReadAsync())
                        {
                        // The stream length is cast to int, so a photo over 2 GB would not fit.
                        int sz = (int)stream.Length;
                        if (sz > 0)
                            {
                            Bytes = new byte[sz];
                            // Keeps reading until all sz bytes have arrived.
                            await stream.ReadExactlyAsync(Bytes, 0, sz);

                            // Includes the leading dot, e.g. ".jpg".
                            Extension = Path.GetExtension(Photo.FileName);
                            Ok = true;
                            }
                        }
                    }
                }
            catch
            {
                        // Any exception ends here, and the caller sees only Ok as false.
                        ;
            }
            finally
                {
                // Clears any partial result so a failure never leaks half-read bytes.
                if(!Ok)
                    {
                    Extension = "";
                    Bytes = new byte[] { };
                    }
                }
            return (Ok, Extension, Bytes);
            }
        }
    }
