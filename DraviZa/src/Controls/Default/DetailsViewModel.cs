/*
 * Backs a trip details screen where a driver reviews a pickup or delivery, enters the proof name,
 * signature and picture the preferences demand, and then completes the trip or marks it
 * undeliverable or unpickupable. Assigning Trip drives everything: the methods tied to Trip clear
 * the previous proof, copy pieces and weight into editable text, and decide which buttons show
 * from the geofence and the required-proof flags. Proof changes rerun EnableEnabledPickupDelivery,
 * which gates the completion command. The view supplies callbacks for maps, signatures, pictures,
 * disclaimers and confirmations. Results go to the owning Details page as a TripUpdate before the
 * page is finalised.
 */
using DraviZa.Views;
using DraviZa.Views.BaseViewModels;
using Protocol.Data;
using TripUpdate = DraviZa.Views.BaseViewModels.TripUpdate;
using System;
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows.Input;
using ViewModelsBase;
using XamlViewModel.Xamarin;

namespace DraviZa.Controls.Default
{
    public class DetailsViewModel : ViewModelBase
    {
        public bool HasPieces { get => Get(() => HasPieces); set => Set(() => HasPieces, value); }

        public bool EnablePickupDelivery { get => Get(() => EnablePickupDelivery); set => Set(() => EnablePickupDelivery, value); }

        public bool EnablePickup { get => Get(() => EnablePickup, true); set => Set(() => EnablePickup, value); }

        public bool EnableDelivery { get => Get(() => EnableDelivery, true); set => Set(() => EnableDelivery, value); }

        /// <summary>
        /// Proof requirements copied from Globals.Preferences in OnInitialised and read later by
        /// WhenTripChanges and EnableEnabledPickupDelivery.
        /// </summary>
        private bool RequirePop, RequirePopSignature, RequirePopPicture;
        private bool RequirePod, RequirePodSignature, RequirePodPicture;
        private bool PopPodMustBeAlpha;
        private bool HasDisclaimer;
        private int PopPodMinLength;
        /// <summary>
        /// Set together with ImageOk from the OnGetImage result and cleared on every trip change.
        /// </summary>
        private string ImageExtension = "";
        private byte[] ImageBytes = Array.Empty<byte>();
        public bool ShowPopPod { get => Get(() => ShowPopPod, true); set => Set(() => ShowPopPod, value); }

        public string PopOrPod { get => Get(() => PopOrPod, ""); set => Set(() => PopOrPod, value); }

        public string PopOrPodText { get => Get(() => PopOrPodText, ""); set => Set(() => PopOrPodText, value); }

        /// <summary>
        /// The fallback comes from DisableEditPiecesWeight, which is true when the EditReference
        /// preference is off or the trip has item lines. For example, a trip with two items cannot
        /// have its reference edited.
        /// </summary>
        public bool DisableEditReference => Get(() => DisableEditReference, DisableEditPiecesWeight());

        public bool DisableEditPieces => Get(() => DisableEditPieces, DisableEditPiecesWeight());

        /// <summary>
        /// Unlike the two properties above, this one follows the EditPiecesWeight preference, and
        /// it has a setter.
        /// </summary>
        public bool DisableEditWeight { get => Get(() => DisableEditWeight, !Globals.Preferences.EditPiecesWeight); set => Set(() => DisableEditWeight, value); }

        public string EditPieces { get => Get(() => EditPieces, "0"); set => Set(() => EditPieces, value); }
        public string EditWeight { get => Get(() => EditWeight, "0"); set => Set(() => EditWeight, value); }

        public bool DetailsTabVisible { get => Get(() => DetailsTabVisible, true); set => Set(() => DetailsTabVisible, value); }

        public Func<Task> OnShowMapOrPhone;
        public Action OnShowDisclaimer;
        public bool ShowDisclaimer { get => Get(() => ShowDisclaimer, false); set => Set(() => ShowDisclaimer, value); }

        /// <summary>
        /// Hides the main program title while details are shown. It also takes the proof rules from
        /// the preferences once, so the later checks read these fields instead of the preferences.
        /// </summary>
        protected override void OnInitialised()
        {
            base.OnInitialised();
            if (MainPageViewModel.Instance is not null)
                MainPageViewModel.Instance.ProgramTitleVisible = false;

            RequirePop = Globals.Preferences.RequirePop;
            RequirePopSignature = Globals.Preferences.RequirePopSignature;
            RequirePopPicture = Globals.Preferences.RequirePopPicture;
            RequirePod = Globals.Preferences.RequirePod;
            RequirePodSignature = Globals.Preferences.RequirePodSignature;
            RequirePodPicture = Globals.Preferences.RequirePodPicture;
            PopPodMustBeAlpha = Globals.Preferences.PopPodMustBeAlpha;
            PopPodMinLength = Globals.Preferences.PopPodMinLength;
            HasDisclaimer = Globals.Preferences.HasDisclaimer;
        }

        /// <summary>
        /// Runs when EditPieces changes and writes the parsed number back to the trip. Text that
        /// still will not parse after Utils.Strings.ToNumeric becomes 0, so the trip never keeps a
        /// stale count.
        /// </summary>
        [DependsUpon250(nameof(EditPieces))]
        public void WhenEditPiecesChanges()
        {
            if (!decimal.TryParse(Utils.Strings.ToNumeric(EditPieces, true), out var result))
                result = 0;
            Trip.Pieces = result;
        }

        /// <summary>
        /// Same parse-or-zero rule as WhenEditPiecesChanges, applied to the weight.
        /// </summary>
        [DependsUpon250(nameof(EditWeight))]
        public void WhenEditWeightChanges()
        {
            if (!decimal.TryParse(Utils.Strings.ToNumeric(EditWeight, true), out var result))
                result = 0;
            Trip.Weight = result;
        }

        private bool DisableEditPiecesWeight() => !Globals.Preferences.EditReference || TripDisplayItems.Count > 0;

        /// <summary>
        /// PhoneNumber and Address are filled before OnShowMapOrPhone is awaited, because that
        /// handler reads them. The callback is invoked without a null check, so the view must
        /// assign it first.
        /// </summary>
        public async void ShowMapOrPhone(bool isPickup)
        {
            var trip = Trip;
            if (isPickup)
            {
                PhoneNumber = trip.PickupPhone;
                Address = trip.PickupAddress;
            }
            else
            {
                PhoneNumber = trip.DeliveryPhone;
                Address = trip.DeliveryAddress;
            }
            await OnShowMapOrPhone();
        }

        public string PhoneNumber { get => Get(() => PhoneNumber, ""); set => Set(() => PhoneNumber, value); }
        public string Address { get => Get(() => Address, ""); set => Set(() => Address, value); }

        /// <summary>
        /// Result of the disclaimer dialog. Accepting opens the signature pad, and declining leaves
        /// the screen as the back command does.
        /// </summary>
        public void OnDisclaimer(bool ok)
        {
            if (ok)
                DoSignature();
            else
                Execute_OnBack();
        }

        public bool ShowSignButton { get => Get(() => ShowSignButton, false); set => Set(() => ShowSignButton, value); }

        public ICommand OnSignatureClick => Commands["OnSignatureClick"];

        public Action OnClearSignature;

        /// <summary>
        /// Clears any earlier strokes before opening the view. Setting ShowSignedView reaches the
        /// view through WhenShowSignedViewChanges.
        /// </summary>
        private void DoSignature()
        {
            OnClearSignature?.Invoke();
            ShowSignedView = true;
        }

        /// <summary>
        /// When the preferences ask for a disclaimer, OnShowDisclaimer must be set. Its answer
        /// returns through OnDisclaimer.
        /// </summary>
        public void Execute_OnSignatureClick()
        {
            if (HasDisclaimer)
                OnShowDisclaimer();
            else
                DoSignature();
        }

        /// <summary>
        /// A plain field, so a change here triggers no dependent method. This is why
        /// Execute_OnPictureClick recomputes the button state itself.
        /// </summary>
        private bool ImageOk;

        public Func<Task<(bool, string, byte[])>> OnGetImage;

        public bool ShowPictureButton { get => Get(() => ShowPictureButton, false); set => Set(() => ShowPictureButton, value); }

        public ICommand OnPictureClick => Commands["OnPictureClick"];

        /// <summary>
        /// The tuple from OnGetImage fills ImageOk, ImageExtension and ImageBytes in that order.
        /// </summary>
        public async void Execute_OnPictureClick()
        {
            (ImageOk, ImageExtension, ImageBytes) = await OnGetImage(); 
            EnableEnabledPickupDelivery();
        }

        public TripDisplayEntry Trip { get => Get(() => Trip, new TripDisplayEntry()); set => Set(() => Trip, value); }

        /// <summary>
        /// Clears all proof from the previous trip first. The Signature reset also closes any open
        /// signature view through WhenSignatureChanges.
        /// </summary>
        [DependsUpon(nameof(Trip))]
        public void WhenTripChanges()
        {
            PopOrPod = "";
            Signature = new SignatureResult();
            ImageBytes = Array.Empty<byte>();
            ImageExtension = "";
            ImageOk = false;

            var trip = Trip;
            HasPieces = trip.Pieces > 0;

            // The "N" format adds group separators and decimals, for example 1234.5 becomes
            // "1,234.50" under an English culture. WhenEditPiecesChanges parses it back.
            EditPieces = $"{trip.Pieces:N}";
            EditWeight = $"{trip.Weight:N}";

            PopOrPodText = Globals.Resources.GetStringResource(trip.IsPickup ? "DetailsPop" : "DetailsPod");

            // The items are copied into a fresh collection, so the Items list on the trip is not
            // the one bound to the view.
            var tripItems = new ObservableCollection<TripItemsDisplayEntry>(trip.Items);
            HasItems = tripItems.Count > 0;
            TripDisplayItems = tripItems;
            DetailsTabVisible = true;

            var insideFence = trip.InsideFence;
            OutsideGeoFence = !insideFence;

            ShowPopPod = insideFence;

            // Proof buttons appear only when the screen permits pickup or delivery and the driver
            // is inside the fence. Outside the fence the proof field is hidden as well.
            var enable = PickupDeliveryEnable = EnablePickupDelivery && insideFence;

            var isPickup = trip.IsPickup;
            var isDelivery = trip.IsDelivery;

            // Here the pickup and delivery flags come from the trip itself.
            // EnableEnabledPickupDelivery uses the IsPickup property instead, which
            // SetPickupDelivery derives from Status.
            ShowSignButton = enable && ((RequirePopSignature && isPickup) ||
                                        (RequirePodSignature && isDelivery));

            ShowPictureButton = enable && ((RequirePopPicture && isPickup) ||
                                           (RequirePodPicture && isDelivery));
        }

        public bool PickupDeliveryEnable { get => Get(() => PickupDeliveryEnable, false); set => Set(() => PickupDeliveryEnable, value); }

        public bool OutsideGeoFence { get => Get(() => OutsideGeoFence, false); set => Set(() => OutsideGeoFence, value); }

        public ICommand OnShowItems => Commands["OnShowItems"];
        public void Execute_OnShowItems()
        {
            ItemsTabVisible = true;
            DetailsTabVisible = false;
        }

        public ICommand OnShowDetails => Commands["OnShowDetails"];

        public void Execute_OnShowDetails()
        {
            ItemsTabVisible = false;
            DetailsTabVisible = true;
        }

        public ObservableCollection<TripItemsDisplayEntry> TripDisplayItems { get => Get(() => TripDisplayItems, new ObservableCollection<TripItemsDisplayEntry>()); set => Set(() => TripDisplayItems, value); }
        public bool ItemsTabVisible { get => Get(() => ItemsTabVisible, false); set => Set(() => ItemsTabVisible, value); }
        public bool HasItems { get => Get(() => HasItems, false); set => Set(() => HasItems, value); }

        public SignatureResult Signature { get => Get(() => Signature, new SignatureResult()); set => Set(() => Signature, value); }
        public bool SignedOrDamaged { get => Get(() => SignedOrDamaged, false); set => Set(() => SignedOrDamaged, value); }

        public Action<bool> OnShowSignature;

        /// <summary>
        /// Opening and closing the signature view go through this, so closing a view that is not
        /// open does nothing.
        /// </summary>
        public bool ShowSignedView { get => Get(() => ShowSignedView, false); set => Set(() => ShowSignedView, value); }

        /// <summary>
        /// Forwards every open or close to the view through the optional OnShowSignature callback.
        /// </summary>
        [DependsUpon(nameof(ShowSignedView))]
        public void WhenShowSignedViewChanges() => OnShowSignature?.Invoke(ShowSignedView);

        /// <summary>
        /// Any new signature closes the pad. This includes the empty one assigned on a trip change.
        /// </summary>
        [DependsUpon(nameof(Signature))]
        public void WhenSignatureChanges() => ShowSignedView = false;

        public bool ShowPickupDeliveryButton { get => Get(() => ShowPickupDeliveryButton, true); set => Set(() => ShowPickupDeliveryButton, value); }
        public ICommand OnBack => Commands["OnBack"];
        /// <summary>
        /// Resetting Trip runs WhenTripChanges, which discards unsaved proof before the owner
        /// navigates back.
        /// </summary>
        public void Execute_OnBack()
        {
            Trip = new TripDisplayEntry();
            Dispatcher(() => Owner?.BackButton_OnClicked(null, null));
        }

        public Details Owner;
        public ICommand PickupDeliveryButtonClick => Commands["PickupDeliveryButtonClick"];

        public bool EnabledPickupDeliveryButton { get => Get(() => EnabledPickupDeliveryButton, false); set => Set(() => EnabledPickupDeliveryButton, value); }

        /// <summary>
        /// Reruns when the signature or the proof text changes, and is also called directly after a
        /// picture is taken.
        /// </summary>
        [DependsUpon250(nameof(Signature))]
        [DependsUpon250(nameof(PopOrPod))]
        public void EnableEnabledPickupDelivery()
        {
            var Pp = PopOrPod;
            bool IsPopPodOk()
            {
                // When letters are required, only ASCII letters, space, hyphen and dot are
                // allowed, and no doubled space, dot or hyphen. For example "Mary-Ann J. Smith"
                // passes, while "J..Smith" fails.
                if (PopPodMustBeAlpha)
                {
                    // allow space, alpha, - and .
                    if (Pp.IndexOf("  ", StringComparison.Ordinal) >= 0 ||
                        Pp.IndexOf("..", StringComparison.Ordinal) >= 0 ||
                        Pp.IndexOf("--", StringComparison.Ordinal) >= 0)
                        return false;

                    foreach (var c in Pp)
                        if ('a' <= c && c <= 'z' || 'A' <= c && c <= 'Z' || c == ' ' || c == '-' || c == '.')
                        {/* OK */}
                        else
                            return false;
                }
                return true;
            }

            // Proof text must be non-blank, at least PopPodMinLength long and pass the letter
            // rule. For example, "Al" fails when the minimum is 3.
            var popPodOk = Utils.Strings.IsNotNullOrWhiteSpace(Pp) && Pp.Length >= PopPodMinLength && IsPopPodOk();
            // A signature needs at least three points, so a stray tap does not count.
            var signOk = Signature.Points.Length > 2;
            // Each clause reduces to "not required, or satisfied". For example, with only
            // RequirePod and RequirePodSignature set, a delivery needs valid text and a signature,
            // whatever the picture state.
            EnabledPickupDeliveryButton = IsPickup
                ? (!RequirePop || (RequirePop && popPodOk)) &&
                  (!RequirePopSignature || (RequirePopSignature && signOk)) &&
                  (!RequirePopPicture || (RequirePopPicture && ImageOk))
                : (!RequirePod || (RequirePod && popPodOk)) &&
                  (!RequirePodSignature || (RequirePodSignature && signOk)) &&
                  (!RequirePodPicture || (RequirePodPicture && ImageOk));
        }

        /// <summary>
        /// Ties the command's availability to the computed flag.
        /// </summary>
        public bool CanExecute_PickupDeliveryButtonClick() => EnabledPickupDeliveryButton;

        /// <summary>
        /// The update is built before Trip is reset, because WhenTripChanges clears PopOrPod,
        /// Signature and the image.
        /// </summary>
        public void Execute_PickupDeliveryButtonClick()
        {
            if (Owner != null)
                Owner.UpdateItem = new TripUpdate { Trip = Trip, PopPod = PopOrPod, Signature = Signature, ImageBytes = ImageBytes, ImageExtension = ImageExtension };
            Trip = new TripDisplayEntry();
            Dispatcher(() => Owner?.Finalise());
        }

        public bool IsPickup { get => Get(() => IsPickup, true); set => Set(() => IsPickup, value); }
        public bool IsDelivery { get => Get(() => IsDelivery, false); set => Set(() => IsDelivery, value); }

        [DependsUpon(nameof(Trip))]
        public void SetPickupDelivery()
        {
            // Statuses ordered below UNDELIVERABLE in STATUS count as pickups. All others count as
            // deliveries.
            var isPickup = Trip.Status < STATUS.UNDELIVERABLE;
            IsPickup = isPickup;
            IsDelivery = !isPickup;
        }
        public bool AllowUndeliverable { get => Get(() => AllowUndeliverable, Globals.Preferences.AllowUndeliverable); set => Set(() => AllowUndeliverable, value); }

        /// <summary>
        /// The undeliverable and unpickupable buttons shown with the signature view.
        /// </summary>
        public bool ShowUnDeliverable { get => Get(() => ShowUnDeliverable, false); set => Set(() => ShowUnDeliverable, value); }
        public bool ShowPickUp { get => Get(() => ShowPickUp, false); set => Set(() => ShowPickUp, value); }

        /// <summary>
        /// Both confirmations default to TrueDefault, which answers yes at once, so without a view
        /// handler the action goes ahead unasked.
        /// </summary>
        public Func<string, Task<bool>> OnConfirmUndeliverable = TrueDefault;
        public Func<string, Task<bool>> OnConfirmUnPickupAble = TrueDefault;
        private static Task<bool> TrueDefault(string tripId) => Task.FromResult(true);
        public ICommand UndeliverableClick => Commands["UndeliverableClick"];
        /// <summary>
        /// Changes the status on the current Trip object and reports it with IsUndeliverable set,
        /// even for an unpickupable trip. No proof is sent, and Trip is not reset here.
        /// </summary>
        private void DoUndeliverable(STATUS status)
        {
            var trip = Trip;
            trip.Status = status;
            if (Owner != null)
                Owner.UpdateItem = new TripUpdate { IsUndeliverable = true, Trip = trip };
            Dispatcher(() => Owner?.Finalise());
        }

        public async void Execute_UndeliverableClick()
        {
            if (await OnConfirmUndeliverable(Trip.TripId))
                DoUndeliverable(STATUS.UNDELIVERABLE);
        }


        public ICommand UnpickupableClick => Commands["UnpickupableClick"];

        public async void Execute_UnpickupableClick()
        {
            if (await OnConfirmUnPickupAble(Trip.TripId))
                DoUndeliverable(STATUS.UNPICKUPABLE);
        }

        public bool ShowPickupCompany { get => Get(() => ShowPickupCompany, true); set => Set(() => ShowPickupCompany, value); }
        public bool ShowDeliveryCompany { get => Get(() => ShowDeliveryCompany, true); set => Set(() => ShowDeliveryCompany, value); }
        
        /// <summary>
        /// Copies the flag to the owning page when one is attached, and otherwise does nothing.
        /// </summary>
        public void WhenShowPickupCompanyChanges()
        {
            if (Owner != null)
                Owner.ShowPickupCompany = ShowPickupCompany;
        }

        /// <summary>
        /// Mirror of WhenShowPickupCompanyChanges for the delivery company flag.
        /// </summary>
        public void WhenShowDeliveryCompanyChanges()
        {
            if (Owner != null)
                Owner.ShowDeliveryCompany = ShowDeliveryCompany;
        }
    }
}
