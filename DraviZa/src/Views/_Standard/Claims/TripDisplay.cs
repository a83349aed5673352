/*
 * Holds a trip's id and delivery address for binding, raising PropertyChanged when the address is
 * set; a null address displays as the localized Offline text.
 */
namespace DraviZa.Views._Standard.Claims
{
    public class TripDisplay : System.ComponentModel.INotifyPropertyChanged
    {
        private static string OfflineText;
        private string _DeliveryAddress;

        public string TripId { get; set; }

        public string DeliveryAddress
        {
            // The Offline resource is fetched on first need, then reused by every instance through
            // the static field once non-null.
            get => _DeliveryAddress ?? OfflineText ?? (OfflineText = Globals.Resources.GetStringResource("Offline"));
            set
            {
                _DeliveryAddress = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Reads the backing field because the property substitutes the Offline text.
        /// </summary>
        public bool IsOffline => _DeliveryAddress == null;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public TripDisplay(string tripId) => TripId = tripId;

        [JetBrains.Annotations.NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberNameAttribute] string propertyName = null) =>
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
}
