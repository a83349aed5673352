/*
 * Plain settings records with no behaviour. Preferences holds a carrier's rules for the driver's
 * device: the geo-fence, what Pop and Pod require, a disclaimer, undeliverable handling, scan
 * limits and how barcodes may be entered. DevicePreferences picks the Standard workflow, and three
 * classes are empty.
 */
namespace Protocol.Data
{
    /// <summary>
    /// The carrier's driver settings.
    /// </summary>
    public class Preferences
    {
        public bool EnableDeliveryGeoFence { get; set; }
        public int DeliveryGeoFenceRadius { get; set; }
        public bool EditPiecesWeight { get; set; }
        public bool EditReference { get; set; }
        public bool RequirePop { get; set; }
        public bool RequirePopSignature { get; set; }
        public bool RequirePopPicture { get; set; }
        public bool RequirePod { get; set; }
        public bool RequirePodSignature { get; set; }
        public bool RequirePodPicture { get; set; }
        public bool PopPodMustBeAlpha { get; set; }
        /// <summary>
        /// The class enforces no range on this value; left unset, it is 0.
        /// </summary>
        public int PopPodMinLength { get; set; }
        public bool HasDisclaimer { get; set; }
        public string Disclaimer { get; set; } = "";
        public bool AllowUndeliverable { get; set; }
        public bool BatchUndeliverableAtLocation { get; set; }
        public bool AllowUnderScans { get; set; }
        public bool AllowOverScans { get; set; }
        public bool AllowManualBarcode { get; set; }
        public bool AllowDynamsoftBarcodeReader { get; set; }
    }

    /// <summary>
    /// Chooses the Standard workflow: by piece, by location, or neither.
    /// </summary>
    public class DevicePreferences
    {
        /// <summary>
        /// Both flags start false, which is the "neither" workflow; nothing here stops both from
        /// being set.
        /// </summary>
        public bool ByPiece { get; set; }
        public bool ByLocation { get; set; }
    }

    public class Preference
    {
    }

    public class ClientPreferences
    {
    }

    public class MenuPreference
    {
    }
}
