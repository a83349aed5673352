/*
 * The standard scanner builds a barcode in its view model from three sources: keys typed by a
 * global keyboard wedge, manual input, and a photo from the camera decoded by ZXing. Each instance
 * subscribes to the global key event, and OnKeyPress lets only a visible, scanning instance take a
 * key, marking it handled. ManualBarcodeInput is copied from the main page's view model when one
 * exists and kept in step through its PropertyChanged.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using BarcodeInterface;
using DraviZa.Views;
using SkiaSharp;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZXing;

namespace DraviZa.Controls.Default
{
    /// <summary>
    /// The standard scanner: barcodes typed by a keyboard-wedge scanner, entered by hand with
    /// Accept, or read from a camera photo.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BarcodeScanner : ContentView, IBarcodeScanner
    {
        private bool _Scanning;

        public bool Scanning
        {
            get => _Scanning;
            // The flag is stored first, and the model is then told the new value, which is the
            // value of the assignment.
            set => Model.OnIsScanningChange(_Scanning = value);
        }

        public string Barcode => Model.Barcode;

        public string Placeholder
        {
            get => BarcodeEntry.Placeholder;
            set => BarcodeEntry.Placeholder = value;
        }

        public Color PlaceholderTextColor
        {
            get => BarcodeEntry.PlaceholderColor;
            set => BarcodeEntry.PlaceholderColor = value;
        }

        public Action<string> OnBarcode
        {
            get => Model.OnBarcode;
            set => Model.OnBarcode = value;
        }

        /// <summary>
        /// The control is its own view, and the setter ignores whatever it is given.
        /// </summary>
        public ContentView ScannerView
        {
            get => this;
            set { }
        }

        public BarcodeScanner()
        {
            InitializeComponent();
            Model.OwnerInterface = this;
            // The model runs ReadPhoto whenever it needs a barcode from the camera.
            Model.ExecuteZXingScanner = ReadPhoto;
            Globals.Keyboard.OnKeyPress += OnKeyPress;
            var MainModel = MainPageViewModel.Instance;
            // When no main page view model exists, the model keeps its own ManualBarcodeInput and
            // no later changes are followed.
            if (MainModel != null)
            {
                Model.ManualBarcodeInput = MainModel.ManualBarcodeInput;
                MainModel.PropertyChanged += OnMainPagePropertyChanged;
            }
        }

        private void OnMainPagePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(MainPageViewModel.ManualBarcodeInput))
                Model.ManualBarcodeInput = ((MainPageViewModel)sender).ManualBarcodeInput;
        }

        /// <summary>
        /// Characters from the keyboard wedge go into the barcode while this scanner is scanning and
        /// on screen.
        /// </summary>
        private void OnKeyPress(object sender, Globals.Keyboard.OnKeyPressData e)
        {
            // Checking and setting Handled makes the first visible, scanning instance the only one
            // to take a key; later handlers skip it.
            if (Scanning && !e.Handled && IsOnScreen())
            {
                e.Handled = true;
                // The barcode grows one key at a time, so the keys "1", "2" and "3" give "123".
                Model.Barcode += e.Key;
            }
        }

        /// <summary>
        /// Walks up from this control to its Page. The result is false if any element on the way is
        /// invisible, or if the chain ends in null before a page is reached.
        /// </summary>
        private bool IsOnScreen()
        {
            Element E = this;
            for (; E is not Page; E = E.Parent)
            {
                if (E == null || E is VisualElement { IsVisible: false })
                    return false;
            }
            return true;
        }

        /// <summary>
        /// The barcode in a photo from the camera; "" when there is no photo or no barcode in it.
        /// </summary>
        private static async Task<string> ReadPhoto()
        {
            var Photo = await MediaPicker.CapturePhotoAsync();
            // The photo is null when the user cancels the camera.
            if (Photo == null)
                return "";
            using var Stream = await Photo.OpenReadAsync();
            // Converted to Rgba8888 so that the bytes match the RGBA32 layout given to
            // RGBLuminanceSource; the bitmap is null when decoding fails.
            using var Bitmap = SKBitmap.Decode(Stream)?.Copy(SKColorType.Rgba8888);
            if (Bitmap == null)
                return "";
            var Source = new RGBLuminanceSource(Bitmap.Bytes, Bitmap.Width, Bitmap.Height, RGBLuminanceSource.BitmapFormat.RGBA32);
            // TryHarder makes ZXing search harder; Decode gives null when no barcode is found, and
            // that becomes "".
            return new BarcodeReaderGeneric { Options = { TryHarder = true } }.Decode(Source)?.Text ?? "";
        }
    }
}
