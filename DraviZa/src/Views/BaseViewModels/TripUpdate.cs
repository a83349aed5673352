using DraviZa.Controls.Default;

namespace DraviZa.Views.BaseViewModels
{
    /// <summary>
    /// A pickup, delivery or failure of a trip as the screens hand it to the trip store, with its
    /// proof: the POP/POD name, the signature and the photo.
    /// </summary>
    public class TripUpdate
    {
        public TripDisplayEntry Trip { get; set; }
        public string PopPod { get; set; } = "";
        public SignatureResult Signature { get; set; }
        public byte[] ImageBytes { get; set; }
        public string ImageExtension { get; set; } = "";

        /// <summary>
        /// The trip's status already holds the outcome: UNDELIVERABLE or UNPICKUPABLE.
        /// </summary>
        public bool IsUndeliverable { get; set; }

        public TripUpdate()
        {
        }

        public TripUpdate(TripDisplayEntry trip, string popPod, SignatureResult sig, byte[] image, string imageExtension)
        {
            Trip = trip;
            PopPod = popPod;
            Signature = sig;
            ImageBytes = image;
            ImageExtension = imageExtension;
        }
    }
}
