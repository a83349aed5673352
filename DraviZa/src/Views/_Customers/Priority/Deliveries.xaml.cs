/*
 * Sets up the deliveries screen by attaching callbacks to the DeliveriesViewModel taken from
 * Root's binding context, so the view model can drive the child views. Show switches the visible
 * child (location, details, stations, scan or proof-of-delivery) by fading all five at once,
 * stopping location work when leaving it and starting scanning once the new view is shown.
 * FinaliseTrips and OnCancelDialogue share a local flag, so the cancel request that follows a
 * finalisation skips the confirmation dialog.
 */
using DraviZa.Controls.PodAndSign;
using DraviZa.Dialogs;
using DraviZa.Views.BaseViewModels;
using System.Collections.Generic;
using System.Threading.Tasks;
using Utils;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DraviZa.Views._Customers.Priority
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Deliveries : ContentView
    {
        /// <summary>
        /// Starts at the enum's default value, so a first Show call asking for that same value
        /// changes nothing.
        /// </summary>
        DeliveriesViewModel.SHOW_STATE CurrentState;
        public Deliveries()
        {
            InitializeComponent();
            var LocationView = Location;
            var TripsViewModel = Location.TripsViewModel;
            var DetailsView = Details;
            var StationsView = Stations;
            var ScanView = ScanTrips;
            var PodAndSignView = PodAndSign;

            // The cast throws if Root's binding context is not a DeliveriesViewModel.
            DeliveriesViewModel c = (DeliveriesViewModel)Root.BindingContext;

            // Captured by both callbacks below: FinaliseTrips sets it and the next
            // OnCancelDialogue call clears it.
            bool TripsJustFinalised = false;
            // Returns whether cancelling may go ahead; scanning is stopped only when the user
            // confirms the dialog.
            c.OnCancelDialogue = async () =>
            {
                if(!TripsJustFinalised)
                {
                    var res = await CancelDialog.Execute();
                    if (res)
                    {
                        ScanView.StopScanning();
                    }
                    return res;
                }
                // Right after a finalisation the cancel is allowed without asking, and the flag is
                // reset so the next cancel asks again.
                TripsJustFinalised = false;
                return true;
            };

            // The flag is set before the pickups are queued, so a cancel that arrives straight
            // after skips the dialog.
            c.FinaliseTrips = (List<TripDisplayEntry> trips, PodAndSign.Result values) =>
            {
                TripsJustFinalised = true;
                // Every trip gets the same proof-of-delivery, signature and image values from the
                // one PodAndSign result.
                Tasks.RunVoid(() =>
                {
                    foreach (var i in trips)
                    {
                        // they are added in a list anyway, so do it each individually
                        TripsViewModel.PickupDeliverTrip
                        (
                            i, 
                            values.PopPod,
                            values.Signature,
                            values.ImageBytes,
                            values.ImageExtension
                        );
                    }
                });
            };

            // A request for the state already shown is ignored, which also skips the fades and any
            // restart of scanning.
            c.Show = async (state) =>
            {
                if (state != CurrentState)
                {
                    switch (CurrentState)
                    {
                        case DeliveriesViewModel.SHOW_STATE.LOCATION:
                            {
                                // Going from LOCATION to SELECT_STATIONS keeps the location view
                                // running; moving on from SELECT_STATIONS to any other state then
                                // cancels it.
                                switch (state)
                                {
                                    case DeliveriesViewModel.SHOW_STATE.SELECT_STATIONS:
                                        break;
                                    default:
                                        LocationView.Cancel(true);
                                        break;
                                }
                                break;
                            }
                        case DeliveriesViewModel.SHOW_STATE.SELECT_STATIONS:
                            {
                                LocationView.Cancel(true);
                                break;
                            }
                       
                    }


                    // Updated before the fades are awaited, so a repeat call with the same state
                    // during the animation does nothing.
                    CurrentState = state;
                    bool _LocationView = false,
                        _DetailsView = false,
                        _StationsView = false,
                        _ScanView = false,
                        _PodAndSignView = false;

                    // A state with no case here leaves all flags false and hides every child view.
                    switch (state)
                    {
                        case DeliveriesViewModel.SHOW_STATE.LOCATION: _LocationView = true; break;
                        case DeliveriesViewModel.SHOW_STATE.DETAILS: _DetailsView = true; break;
                        case DeliveriesViewModel.SHOW_STATE.SELECT_STATIONS: _StationsView = true; break;
                        case DeliveriesViewModel.SHOW_STATE.SCAN_TRIPS: _ScanView = true; break;
                        case DeliveriesViewModel.SHOW_STATE.POD_AND_SIGN: _PodAndSignView = true; break;
                    }

                    // All five fades run together, and the method continues only when every one
                    // has finished.
                    await Task.WhenAll
                        (
                        this.RaiseAndFade(LocationView, _LocationView),
                        this.RaiseAndFade(DetailsView, _DetailsView),
                        this.RaiseAndFade(StationsView, _StationsView),
                        this.RaiseAndFade(ScanView, _ScanView),
                        this.RaiseAndFade(PodAndSignView, _PodAndSignView)
                        );

                    // Scanning starts only after the target view has finished fading in.
                    switch (state)
                    {
                        case DeliveriesViewModel.SHOW_STATE.LOCATION:
                            {
                                LocationView.StartScanning();
                                break;
                            }
                        case DeliveriesViewModel.SHOW_STATE.SCAN_TRIPS:
                            {
                                ScanView.StartScanning();
                                break;
                            }
                    }

                }
            };
        }
    }
}
