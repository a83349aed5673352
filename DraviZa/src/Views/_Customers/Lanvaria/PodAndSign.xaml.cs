/*
 * Pickup screen for a return. Complete stays enabled only while the POP name, trimmed, reaches the
 * preferred minimum length and a signature has been accepted. It then builds a satchel from the
 * scanned items and passes it to OnPickupComplete. The caller sets Items, Trip, TripIds and
 * TotalScanned, and setting Satchel starts a fresh entry.
 */
using DraviZa.Controls.Default;
using DraviZa.Views.BaseViewModels;
using Protocol.Data;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DraviZa.Views._Customers.Lanvaria
{
    /// <summary>
    /// The POP name and signature of a return; Complete puts the accepted items into the satchel.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PodAndSign : ContentView
    {
        public Func<Task> OnBack;
        public Action<List<string>, Protocol.Data._Customers.Lanvaria.Satchel> OnPickupComplete;

        public ObservableCollection<LanvariaTripItemsDisplayEntry> Items { get; set; } = new ObservableCollection<LanvariaTripItemsDisplayEntry>();
        public TripDisplayEntry Trip { get; set; }
        public List<string> TripIds { get; set; } = new List<string>();
        public int TotalScanned { get; set; }

        public string Satchel
        {
            get => SatchelId.Text;
            set
            {
                // A new satchel starts with an empty name and signature.
                SatchelId.Text = value;
                Pop.Text = "";
                Sign.Clear();
                Signature = null;
                // Complete stays off until a new name and signature are given.
                CompleteButton.IsEnabled = false;
            }
        }

        private SignatureResult Signature;

        public PodAndSign()
        {
            InitializeComponent();

            Sign.OnOk = signature =>
            {
                Signature = signature;
                EnableComplete();
            };

            // Cancelling the pad drops the accepted signature, so Complete turns off again.
            Sign.OnCancel = () =>
            {
                Sign.Clear();
                Signature = null;
                EnableComplete();
            };
        }

        void EnableComplete()
        {
            // All three conditions are needed. If PopPodMinLength were 3, " Al " trims to 2
            // characters and keeps Complete disabled even with a signature.
            CompleteButton.IsEnabled = !string.IsNullOrWhiteSpace(Pop.Text) && Pop.Text.Trim().Length >= Globals.Preferences.PopPodMinLength && Signature != null;
        }

        /// <summary>
        /// Re-checks the rule on every keystroke of the POP name.
        /// </summary>
        void Pop_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            EnableComplete();
        }

        async void Back_OnClicked(object sender, EventArgs e)
        {
            if (OnBack != null)
                await OnBack();
        }

        void Complete_OnClicked(object sender, EventArgs e)
        {
            // One timestamp serves as both the pickup time and the signature date.
            var Now = DateTimeOffset.Now;
            var GpsPoint = Globals.Gps.CurrentGpsPoint;

            // Only the scanned items go into the satchel, each with the pieces scanned.
            var Package = new TripPackage { PackageType = Trip?.PackageType ?? "" };
            // An item scanned twice goes in with Pieces 2, and an item scanned zero times is left
            // out.
            Package.Items = Items.Where(I => I.Scanned > 0).Select(I => new TripItem
            {
                Barcode = I.Barcode,
                ItemCode = I.ItemCode,
                Description = I.Description,
                Pieces = I.Scanned,
                Weight = I.Weight
            }).ToList();
            // The package piece count is TotalScanned as the caller set it, not a sum of the
            // items.
            Package.Pieces = TotalScanned;

            var Satchel = new Protocol.Data._Customers.Lanvaria.Satchel
            {
                ProgramName = CurrentVersion.APP_VERSION,
                SatchelId = SatchelId.Text,
                Driver = Modifications.Users.UserName,
                TripIds = TripIds.ToList(),
                Packages = new List<TripPackage> { Package },
                PickupTime = Now,
                PickupLatitude = GpsPoint.Latitude,
                PickupLongitude = GpsPoint.Longitude,
                POP = Pop.Text.Trim(),
                Signature = new Protocol.Data.Signature
                {
                    Date = Now,
                    Height = Signature.Height,
                    Width = Signature.Width,
                    Points = Signature.Points
                }
            };

            // Signature is read without a null check above, which depends on Complete being
            // enabled only after the pad's OK. The trip ids are passed both as their own argument
            // and inside the satchel, as the same list.
            OnPickupComplete?.Invoke(Satchel.TripIds, Satchel);
        }
    }
}
