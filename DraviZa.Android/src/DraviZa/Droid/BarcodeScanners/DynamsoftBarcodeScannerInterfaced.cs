/*
 * Adapts the Dynamsoft camera reader to IBarcodeScanner. Scanning, Barcode, OnBarcode and
 * IsEnabled are passed straight through to the wrapped reader. Placeholder, PlaceholderTextColor
 * and ScannerView are only stored here, and Focus only reports success.
 */
using System;
using BarcodeInterface;
using Xamarin.Forms;

namespace DraviZa.Droid.BarcodeScanners
{
    /// <summary>
    /// The Dynamsoft camera reader as the app's barcode scanner.
    /// </summary>
    public class DynamsoftBarcodeScannerInterfaced : IBarcodeScanner
    {
        private readonly DynamsoftBarcodeScanner.BarcodeScanner Scanner;

        public DynamsoftBarcodeScannerInterfaced(DynamsoftBarcodeScanner.BarcodeScanner scanner)
        {
            Scanner = scanner;
        }

        public bool Scanning
        {
            get => Scanner.Scanning;
            set => Scanner.Scanning = value;
        }

        public string Barcode => Scanner.Barcode;
        public string Placeholder { get; set; } = "";
        public Color PlaceholderTextColor { get; set; } = Color.Black;

        public Action<string> OnBarcode
        {
            get => Scanner.OnBarcode;
            set => Scanner.OnBarcode = value;
        }

        /// <summary>
        /// Nothing in this class sets it; it stays null until a caller assigns a view.
        /// </summary>
        public ContentView ScannerView { get; set; }

        /// <summary>
        /// Switching this on for a reader without a licence makes the reader ask for the licence
        /// again.
        /// </summary>
        public bool IsEnabled
        {
            get => Scanner.IsEnabled;
            set => Scanner.IsEnabled = value;
        }

        /// <summary>
        /// Returns true without moving focus anywhere.
        /// </summary>
        public bool Focus() => true;
    }
}
