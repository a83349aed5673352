/*
 * Puts a Controls.BarcodeScanner straight into Applications.LoadArea and checks that a barcode
 * reaches its Barcode property in three ways. These are key presses raised on Globals.Keyboard,
 * manual text accepted through the default scanner's model, and a camera photo supplied through
 * MediaPicker.NextPhoto.
 */
using System.IO;
using System.Runtime.InteropServices;
using AndroidHost;
using SkiaSharp;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;
using ZXing;
using ZXing.Rendering;

namespace DraviZa.Tests
{
	public class BarcodeTests
	{
		/// <summary>
		/// A scanner control on screen, scanning, in place of the current program.
		/// </summary>
		private static (Controls.BarcodeScanner, Controls.Default.BarcodeScannerViewModel) ScannerOnScreen()
		{
			_ = Shell.App;
			return Host.Invoke(() =>
			{
				var Scanner = new Controls.BarcodeScanner { Scanning = true };
				Applications.LoadArea.Content = Scanner;
				// The default scanner is found by shape: the control's content is a StackLayout
				// whose first child is a ContentView holding it, and a change to that layout makes
				// these casts throw.
				var Standard = (Controls.Default.BarcodeScanner)((ContentView)((StackLayout)Scanner.Content).Children[0]).Content;
				return (Scanner, (Controls.Default.BarcodeScannerViewModel)Standard.BindingContext);
			});
		}

		[Fact]
		public void KeyboardWedgeCharactersMakeABarcode()
		{
			var (Scanner, _) = ScannerOnScreen();
			Host.Invoke(() => Shell.MainModel.ManualBarcodeInput = false);
			foreach (var c in "TRIP-42")
				Host.Invoke(() => Globals.Keyboard._OnKeyPress.Raise(this, new Globals.Keyboard.OnKeyPressData { Key = c }));
			TestServer.Until(() => Host.Invoke(() => Scanner.Barcode) == "TRIP-42", "the typed barcode");
		}

		[Fact]
		public void ManualBarcodeWaitsForAccept()
		{
			var (Scanner, Model) = ScannerOnScreen();
			Host.Invoke(() =>
			{
				Shell.MainModel.ManualBarcodeInput = true;
				Model.Barcode = "MANUAL-7";
			});
			System.Threading.Thread.Sleep(600);
			// With manual input on, the typed text stays out of Barcode until OnAccept runs, even
			// 600 ms later.
			Assert.Equal("", Host.Invoke(() => Scanner.Barcode));
			Host.Invoke(() => Model.OnAccept.Execute(null));
			TestServer.Until(() => Host.Invoke(() => Scanner.Barcode) == "MANUAL-7", "the accepted barcode");
			Host.Invoke(() => Shell.MainModel.ManualBarcodeInput = false);
		}

		/// <summary>
		/// A PNG photo of a Code 128 barcode of the text.
		/// </summary>
		public static string Photo(string text)
		{
			var Pixels = new BarcodeWriterPixelData { Format = BarcodeFormat.CODE_128, Options = { Width = 400, Height = 120 } }.Write(text);
			using var Bitmap = new SKBitmap(Pixels.Width, Pixels.Height, SKColorType.Bgra8888, SKAlphaType.Premul);
			// ZXing's pixel bytes are copied unchanged into a bitmap of the same size, then
			// encoded as a PNG in the temp folder and named after the text.
			Marshal.Copy(Pixels.Pixels, 0, Bitmap.GetPixels(), Pixels.Pixels.Length);
			var Photo = Path.Combine(Path.GetTempPath(), text + ".png");
			File.WriteAllBytes(Photo, Bitmap.Encode(SKEncodedImageFormat.Png, 100).ToArray());
			return Photo;
		}

		[Fact]
		public void CameraPhotoOfABarcodeIsRead()
		{
			var (Scanner, Model) = ScannerOnScreen();
			MediaPicker.NextPhoto = Photo("PHOTO-99");
			Host.Invoke(() => Model.ZXingScanner.Execute(null));
			TestServer.Until(() => Host.Invoke(() => Scanner.Barcode) == "PHOTO-99", "the barcode in the photo");
		}
	}
}
