/*
 * Keeps the carrier's settings from the server in a private object and exposes each flag and
 * number as a read-only static property. Callers therefore read the latest values after each
 * ResetPreferences.
 */
using AzureRemoteService;

namespace Globals {
   /// <summary>
   /// The carrier's driver settings, as the server sent them at sign-in.
   /// </summary>
   public static class Preferences {
      /// <summary>
      /// Replaced whole on each reset; until the first reset, every getter returns the defaults of
      /// a new Protocol.Data.Preferences.
      /// </summary>
      private static Protocol.Data.Preferences Values = new();

      public static Protocol.Data.DevicePreferences DevicePreferences { get; private set; } = new();

      /// <summary>
      /// Fetches the preferences of the signed-in carrier; a failed request leaves the defaults.
      /// </summary>
      public static void ResetPreferences() {
         // Result blocks the caller until each request finishes, one after the other; a null reply
         // becomes a fresh default object and discards the previous values.
         Values = Azure.Client.RequestPreferences().Result ?? new Protocol.Data.Preferences();
         DevicePreferences = Azure.Client.RequestDevicePreferences().Result ?? new Protocol.Data.DevicePreferences();
      }

      /// <summary>
      /// Each getter reads Values at call time, so a later reset changes what it returns without
      /// any notification.
      /// </summary>
      public static bool EnableDeliveryGeoFence => Values.EnableDeliveryGeoFence;
      public static int DeliveryGeoFenceRadius => Values.DeliveryGeoFenceRadius;
      public static bool EditPiecesWeight => Values.EditPiecesWeight;
      public static bool EditReference => Values.EditReference;
      public static bool RequirePop => Values.RequirePop;
      public static bool RequirePopSignature => Values.RequirePopSignature;
      public static bool RequirePopPicture => Values.RequirePopPicture;
      public static bool RequirePod => Values.RequirePod;
      public static bool RequirePodSignature => Values.RequirePodSignature;
      public static bool RequirePodPicture => Values.RequirePodPicture;
      public static bool PopPodMustBeAlpha => Values.PopPodMustBeAlpha;
      public static int PopPodMinLength => Values.PopPodMinLength;
      public static bool HasDisclaimer => Values.HasDisclaimer;
      public static string Disclaimer => Values.Disclaimer;
      public static bool AllowUndeliverable => Values.AllowUndeliverable;
      public static bool BatchUndeliverableAtLocation => Values.BatchUndeliverableAtLocation;
      public static bool AllowUnderScans => Values.AllowUnderScans;
      public static bool AllowOverScans => Values.AllowOverScans;
      public static bool AllowManualBarcode => Values.AllowManualBarcode;
      public static bool AllowDynamsoftBarcodeReader => Values.AllowDynamsoftBarcodeReader;
   }
}
