using System;
using Android.App;

namespace DynamsoftBarcodeScanner
{
    /// <summary>
    /// The camera barcode reader of the activity, built on the Dynamsoft binding.
    /// </summary>
    public class BarcodeScanner
    {
        private readonly Activity Activity;
        private readonly bool Testing;

        public bool Scanning { get; set; }
        public bool IsEnabled { get; set; }
        public string Barcode { get; private set; } = "";
        public Action<string> OnBarcode { get; set; }

        public BarcodeScanner(Activity activity, bool testing)
        {
            Activity = activity;
            Testing = testing;
        }
    }
}
