using System;
using Android.App;
using AzureRemoteService;
using Com.Dynamsoft.Dbr;
using Utils;

namespace DynamsoftBarcodeScanner
{
    /// <summary>
    /// The camera barcode reader of the activity, built on the Dynamsoft binding. Its licence key
    /// comes from the server (the testing key for a test server); a refused licence is told to the
    /// user, and the reader then gives no barcodes.
    /// </summary>
    public class BarcodeScanner
    {
        private readonly Activity Activity;
        private readonly bool Testing;
        private BarcodeReader Reader;

        public bool Scanning { get; set; }
        private bool _IsEnabled;

        /// <summary>
        /// Switching the reader on asks again for a licence that was refused.
        /// </summary>
        public bool IsEnabled
        {
            get => _IsEnabled;
            set
            {
                if (value && !_IsEnabled && Reader == null)
                    Tasks.RunVoid(Initialise);
                _IsEnabled = value;
            }
        }
        public string Barcode { get; private set; } = "";
        public Action<string> OnBarcode { get; set; }

        public BarcodeScanner(Activity activity, bool testing)
        {
            Activity = activity;
            Testing = testing;
            Tasks.RunVoid(Initialise);
        }

        private void Initialise()
        {
            var Keys = Azure.Client.RequestGetLicenceKeys().Result;
            try
            {
                var Reader = new BarcodeReader();
                Reader.InitLicense((Testing ? Keys?.DynamsoftTesting : Keys?.Dynamsoft) ?? "");
                Reader.UpdateRuntimeSettings(EnumPresetTemplate.VideoSingleBarcode);
                this.Reader = Reader;
            }
            catch (Java.Lang.Exception e)
            {
                Activity.RunOnUiThread(() => new AlertDialog.Builder(Activity)
                                             .SetTitle("Camera scanner")
                                             .SetMessage("The barcode reader cannot be used: " + e.Message)
                                             .SetPositiveButton("Ok", (_, _) => { })
                                             .Create()
                                             .Show());
            }
        }
    }
}
