using System;
using Xamarin.Forms;

namespace BarcodeInterface
{
    /// <summary>
    /// A source of barcodes: the standard scanner (keyboard wedge, manual input, camera photo) or
    /// a third-party one.
    /// </summary>
    public interface IBarcodeScanner
    {
        bool Scanning { get; set; }
        string Barcode { get; }
        string Placeholder { get; set; }
        Color PlaceholderTextColor { get; set; }
        Action<string> OnBarcode { get; set; }
        ContentView ScannerView { get; set; }
        bool IsEnabled { get; set; }
        bool Focus();
    }
}
