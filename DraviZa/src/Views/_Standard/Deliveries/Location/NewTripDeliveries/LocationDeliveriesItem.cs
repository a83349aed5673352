/*
 * Holds a barcode and a count and raises PropertyChanged after every assignment, so that
 * data-bound listeners learn of each change.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DraviZa.Views._Standard.Deliveries.Location.NewTripDeliveries
{

    public class LocationDeliveriesItem : INotifyPropertyChanged
    {
        /// <summary>
        /// Starts empty rather than null, so a new item reads as an empty barcode.
        /// </summary>
        private string _Barcode = "";
        private int _Count;

        public string Barcode
        {
            get { return _Barcode; }
            set
            {
                // The event fires even when the value is unchanged.
                _Barcode = value;
                OnPropertyChanged(nameof(Barcode));
            }
        }

        public int Count
        {
            get { return _Count; }
            set
            {
                _Count = value;
                OnPropertyChanged(nameof(Count));
            }
        }

        [JetBrains.Annotations.NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged(
            [CallerMemberName] string propertyName = null)
        {
            // Does nothing when no handler is subscribed.
            PropertyChanged?.Invoke(this,
                new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }

}
