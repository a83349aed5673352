/*
 * Runs a two-stage scan screen: the first non-blank scan sets the delivery location, and each
 * later scan adds to a per-barcode count. Scans arrive through ScannedCode, which is emptied after
 * each one. Deliver builds one record from the location, the current time, the driver, the GPS
 * position and the barcode counts, passes it to UpdateFromObject, then resets through
 * Execute_Cancel. The private DoingBarcodes flag records which stage is active and is shared by
 * the scan handler and Cancel.
 */
using Protocol.Data;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Utils;
using DraviZa.Views.BaseViewModels;

namespace DraviZa.Views._Standard.Deliveries.Location.NewTripDeliveries
{
    public class LocationDeliveriesViewModel : UpdateViewModel
    {
        public const String LOCATION = "Location";
        public const String BARCODE = "Barcode";

        /// <summary>
        /// Switches between LOCATION and BARCODE to show which kind of scan the field expects next.
        /// </summary>
        public String Placeholder { get => Get(() => Placeholder, LOCATION); set => Set(() => Placeholder, value); }
        public String ScannedCode { get => Get(() => ScannedCode, ""); set => Set(() => ScannedCode, value); }
        public Boolean IsScanning { get => Get(() => IsScanning, false); set => Set(() => IsScanning, value); }
        public String Location { get => Get(() => Location, ""); set => Set(() => Location, value); }
        public Boolean LocationVisible { get => Get(() => LocationVisible, IsInDesignMode); set => Set(() => LocationVisible, value); }
        public Boolean CancelEnabled { get => Get(() => CancelEnabled, IsInDesignMode); set => Set(() => CancelEnabled, value); }
        public Boolean DeliverVisible { get => Get(() => DeliverVisible, IsInDesignMode); set => Set(() => DeliverVisible, value); }
        public Boolean DeliverEnabled { get => Get(() => DeliverEnabled, false); set => Set(() => DeliverEnabled, value); }
        public ObservableCollection<LocationDeliveriesItem> Barcodes { get => Get(() => Barcodes, new ObservableCollection<LocationDeliveriesItem>()); set => Set(() => Barcodes, value); }

        public System.Windows.Input.ICommand Cancel { get { return Commands[nameof(Cancel)]; } }
        public System.Windows.Input.ICommand Deliver { get { return Commands[nameof(Deliver)]; } }
      
        protected override void OnInitialised()
        {
            base.OnInitialised();
            IsScanning = true;
        }
        /// <summary>
        /// False while waiting for the location scan and true once a location is set; only
        /// Execute_Cancel sets it back.
        /// </summary>
        private Boolean DoingBarcodes = false;

        [DependsUpon(nameof(ScannedCode))]
        public void WhenScannedCodeChanges()
        {
            var Code = ScannedCode.Trim();

            // Blank or whitespace-only scans are ignored and are not emptied.
            if (Code.IsNotNullOrWhiteSpace())
            {
                if (DoingBarcodes == false)
                {
                    DoingBarcodes = true;
                    Location = Code;
                    LocationVisible = true;
                    CancelEnabled = true;
                    Placeholder = BARCODE;
                }
                else
                {
                    // Every barcode scan shows Deliver and enables it again, including the first
                    // scan after a delivery has reset the screen.
                    DeliverVisible = DeliverEnabled = true;
                    // Repeated barcodes share one item, so scanning "A", "B", "A" raises A's Count
                    // twice and B's once.
                    var BC = Barcodes.Where(B => B.Barcode == Code).FirstOrDefault();
                    
                    if (BC == null)
                    {
                        BC = new LocationDeliveriesItem() { Barcode = Code };
                        Barcodes.Add(BC);
                    }

                    BC.Count++;
                }
                // Emptied, so the same barcode scanned again is a change too.
                ScannedCode = "";
            }
        }

        public void Execute_Cancel()
        {
            Location = "";
            CancelEnabled = false;
            Placeholder = LOCATION;
            LocationVisible = false;
            DoingBarcodes = false;
            DeliverVisible = false;
            Barcodes = new ObservableCollection<LocationDeliveriesItem>();
        }

        public void Execute_Deliver()
        {
            // Stays false through the reset below until the next barcode scan turns it back on.
            DeliverEnabled = false;

            var GPS = Globals.Gps.CurrentGpsPoint;
            // Each scanned barcode becomes one item with its Count as Quantity, and the delivery
            // time is taken when Deliver runs.
            var DeliveryData = new DraviZa.Views.BaseViewModels.LocationDelivery()
            {
                Deliveries = new Protocol.Data.LocationDeliveries()
                {
                    Location = Location,
                    DeliveryTime = DateTimeOffset.Now,
                    Driver = DraviZa.Modifications.Users.UserName,
                    Latitude = GPS.Latitude,
                    Longitude = GPS.Longitude,
                    Items = Barcodes.Select(B => new LocationDeliveryItem() { Barcode = B.Barcode, Quantity = B.Count }).ToList()
                }
            };

            UpdateFromObject(DeliveryData);

            // The screen returns to waiting for a location scan, with the location and barcodes
            // cleared.
            Execute_Cancel();
        }
    }
}
