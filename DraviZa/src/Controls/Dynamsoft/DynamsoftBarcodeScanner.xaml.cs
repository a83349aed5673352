/*
 * Provides a Xamarin.Forms view that serves as a barcode scanner by forwarding scanning state, the
 * last barcode and the barcode callback to a platform scanner taken from Globals in the
 * constructor. The view offers itself as the scanner view, and pushes enabled changes on only when
 * they differ.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DraviZa.Controls.Dynamsoft
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DynamsoftBarcodeScanner : ContentView, BarcodeInterface.IBarcodeScanner
    {
        /// <summary>
        /// Set once after InitializeComponent; Scanning, Barcode and OnBarcode use it without a
        /// null check, unlike IsEnabled.
        /// </summary>
        private readonly BarcodeInterface.IBarcodeScanner AndroidScanner;
        private bool _IsEnabled;
        

        public bool Scanning 
        {
            get => AndroidScanner.Scanning; 
            set => AndroidScanner.Scanning = value; 
        }

        public string Barcode => AndroidScanner.Barcode; 

        public string Placeholder { get; set; } = "";

        public Color PlaceholderTextColor { get; set; } = Color.Black;

        public Action<string> OnBarcode 
        { 
            get { return AndroidScanner.OnBarcode; } 
            set { AndroidScanner.OnBarcode = value; } 
        }

        /// <summary>
        /// Always returns this view; assignments are ignored.
        /// </summary>
        public ContentView ScannerView 
        { 
            get { return this; } 
            set {} 
        }

        /// <summary>
        /// Explicit interface member, kept apart from the view's own IsEnabled property.
        /// </summary>
        bool BarcodeInterface.IBarcodeScanner.IsEnabled
        {
            get { return _IsEnabled; }
            set 
            { 
                if (_IsEnabled != value) 
                {
                    _IsEnabled = value;
                    if (AndroidScanner != null) 
                    {
                        AndroidScanner.IsEnabled = value; 
                    }
                }
            }
        }

        public DynamsoftBarcodeScanner()
        {
            InitializeComponent();
            AndroidScanner = Globals.BarcodeScanners.DynamsoftBarcodeScanner;
        }

        /// <summary>
        /// Explicit interface member that delegates to this view's Xamarin.Forms focus request.
        /// </summary>
        bool BarcodeInterface.IBarcodeScanner.Focus()
        {
            return base.Focus();
        }
    }
}
