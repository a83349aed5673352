/*
 * Places the barcode scanner chosen in the menu in ScannerArea and forwards this control's
 * bindable properties to it. A barcode that the scanner reads comes back through OnBarcode into
 * Barcode, and from there out to the screen through the two-way binding. Every instance subscribes
 * to a static event, so RaiseScannerTypeChange rebuilds the scanner in every live control.
 */
using System;
using BarcodeInterface;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DraviZa.Controls
{
    /// <summary>
    /// The scanner that the screens place: the barcode scanner chosen in the menu above the
    /// screen's own Application view. A barcode read sets Barcode.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BarcodeScanner : ContentView
    {
        /// <summary>
        /// TwoWay so that a barcode set from the scanner reaches the screen property bound to it.
        /// </summary>
        public static readonly BindableProperty BarcodeProperty = BindableProperty.Create(nameof(Barcode), typeof(string), typeof(BarcodeScanner), "", BindingMode.TwoWay);
        /// <summary>
        /// Runs only when the value changes, which is why CreateScanner copies the present value to
        /// each new scanner itself.
        /// </summary>
        public static readonly BindableProperty ScanningProperty = BindableProperty.Create(nameof(Scanning), typeof(bool), typeof(BarcodeScanner), false,
            propertyChanged: (b, _, value) => ((BarcodeScanner)b).Scanner.Scanning = (bool)value);
        public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(BarcodeScanner), "",
            propertyChanged: (b, _, value) => ((BarcodeScanner)b).Scanner.Placeholder = (string)value);
        public static readonly BindableProperty ApplicationProperty = BindableProperty.Create(nameof(Application), typeof(View), typeof(BarcodeScanner),
            propertyChanged: (b, _, value) => ((BarcodeScanner)b).ApplicationArea.Content = (View)value);

        public string Barcode { get => (string)GetValue(BarcodeProperty); set => SetValue(BarcodeProperty, value); }
        public bool Scanning { get => (bool)GetValue(ScanningProperty); set => SetValue(ScanningProperty, value); }
        public string Placeholder { get => (string)GetValue(PlaceholderProperty); set => SetValue(PlaceholderProperty, value); }
        public View Application { get => (View)GetValue(ApplicationProperty); set => SetValue(ApplicationProperty, value); }

        private IBarcodeScanner Scanner;

        private static event Action OnScannerTypeChange;

        /// <summary>
        /// Every scanner control takes the scanner type now chosen in the menu.
        /// </summary>
        public static void RaiseScannerTypeChange() => OnScannerTypeChange?.Invoke();

        public BarcodeScanner()
        {
            InitializeComponent();
            CreateScanner();
            OnScannerTypeChange += CreateScanner;
        }

        /// <summary>
        /// Replaces the current scanner with a new one of the type chosen now. The new scanner gets
        /// the control's present Placeholder and Scanning and its barcode callback, and its
        /// ScannerView becomes ScannerArea's content.
        /// </summary>
        private void CreateScanner()
        {
            Scanner = Globals.BarcodeScanners.UseThirdPartyScanner ? new Dynamsoft.DynamsoftBarcodeScanner() : new Default.BarcodeScanner();
            Scanner.Placeholder = Placeholder;
            Scanner.OnBarcode = barcode => Barcode = barcode;
            Scanner.Scanning = Scanning;
            ScannerArea.Content = Scanner.ScannerView;
        }

        /// <summary>
        /// Hides ContentView.Focus, so callers that hold this type focus the current scanner
        /// instead of the control.
        /// </summary>
        public new bool Focus() => Scanner.Focus();
    }
}
