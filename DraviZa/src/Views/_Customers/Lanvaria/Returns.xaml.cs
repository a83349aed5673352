/*
 * Hosts a returns workflow: one view holds seven content areas and shows one at a time through a
 * state machine. The constructor takes each sub-page out of its XAML area and wires that page's
 * callbacks to moves between states. It then assigns `Model.Show` a closure that holds the current
 * and previous state. On each move, the closure stops scanning on the page being left, prepares
 * the page being entered, and raises or fades every area at once. Scanned items, trip ids and the
 * satchel value are carried forward page by page until the sign page has them all.
 */
using DraviZa.Views.BaseViewModels;
using Newtonsoft.Json;
using Protocol.Data;
using Protocol.Data._Customers.Lanvaria;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Xaml.Diagnostics;
using Xamarin.Essentials;


namespace DraviZa.Views._Customers.Lanvaria
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class Returns : ContentView
	{
		/// <summary>
		/// Taken from the XAML root's binding context, so the markup must declare a
		/// `ReturnsViewModel` there or the cast in the constructor throws.
		/// </summary>
		readonly ReturnsViewModel Model;

		/// <summary>
		/// Each sub-page reference is cast from its host area's `Content`, which ties these fields
		/// to the page types the XAML places in each area.
		/// </summary>
		readonly ReturnDetails DetailsPage;
		readonly ReturnItems ReturnItemsPage;
		readonly ReturnsAccept ReturnsAcceptPage;
		readonly FutileReasons FutileReasonsPage;
		readonly PodAndSign ReturnsSignPage;
        readonly Satchel SatchelPage;

        public Returns()
		{
			InitializeComponent();

			Model = (ReturnsViewModel)Root.BindingContext;

            Globals.Keyboard.Show = false;

            // These locals are captured by the `Show` closure and by the futile page's cancel
            // handler, so they persist across calls. Starting at NONE means the first move has no
            // leaving page to clean up.
            ReturnsViewModel.SHOW_STATE CurrentShowState = ReturnsViewModel.SHOW_STATE.NONE;

            ReturnsViewModel.SHOW_STATE PreviousShowState = ReturnsViewModel.SHOW_STATE.NONE;

			// Brings the location area to the front before any transition has run.
			RaiseChild(Location);

            ReturnsSignPage = (PodAndSign)SignArea.Content;
            ReturnItemsPage = (ReturnItems)ItemsArea.Content;
            ReturnsAcceptPage = (ReturnsAccept)AcceptArea.Content;
            FutileReasonsPage = (FutileReasons)FutileArea.Content;
            DetailsPage = (ReturnDetails)DetailsArea.Content;
            SatchelPage = (Satchel)SatchelArea.Content;

            ReturnsSignPage.OnBack = async () =>
            {
                await Model.Show(ReturnsViewModel.SHOW_STATE.SATCHEL);
            };

            ReturnsSignPage.OnPickupComplete = (List<string> tripIds, Protocol.Data._Customers.Lanvaria.Satchel satchel) =>
            {
                Model.PickupComplete(tripIds, satchel);
            };

            ReturnItemsPage.OnFutile = async () =>
            {
                await Model.Show(ReturnsViewModel.SHOW_STATE.FUTILE);
            };

            ReturnItemsPage.OnBackButton = Back;

            // The same items collection goes to both the accept and sign pages, so both see one
            // list rather than separate copies.
            ReturnItemsPage.OnNextButton = async (int scanned, ObservableCollection<LanvariaTripItemsDisplayEntry> items) =>
            {
                ReturnsAcceptPage.TotalScanned = scanned;
                ReturnsAcceptPage.Items = items;
                ReturnsSignPage.Items = items;
                await Model.Show(ReturnsViewModel.SHOW_STATE.ACCEPT);
            };

            ReturnsAcceptPage.OnFutile = async () =>
            {
                await Model.Show(ReturnsViewModel.SHOW_STATE.FUTILE);
            };

            ReturnsAcceptPage.OnAccept = async () =>
            {
                ReturnsSignPage.Trip = Model.SelectedDisplayEntry;
                // Keeps only trips whose `Status` orders below `PICKED_UP`, so this relies on the
                // enum's declared order. Trips already picked up are left out of the sign step.
                ReturnsSignPage.TripIds = Model.LocationItems.Where(E => E.Status < STATUS.PICKED_UP).Select(E => E.TripId).ToList();

                ReturnsSignPage.TotalScanned = ReturnsAcceptPage.TotalScanned;

                await Model.Show(ReturnsViewModel.SHOW_STATE.SATCHEL);
            };

            ReturnsAcceptPage.OnBack = async () =>
            {
                await Model.Show(ReturnsViewModel.SHOW_STATE.ITEMS);
            };

            FutileReasonsPage.OnCancel = () =>
            {
                // Returns to whichever state was active before FUTILE, for example ITEMS or
                // ACCEPT, since both pages can open the futile reasons page.
                Model.Show(PreviousShowState);
            };

            FutileReasonsPage.OnOk = (string reason, bool delete) =>
            {
                Model.ProcessFutile(reason, delete);
            };

            var DetailsModel = (ReturnDetailsViewModel)DetailsPage.BindingContext;

            DetailsModel.OnBackButton = Back;

            // Opening items from details passes `resetScan` true, unlike `Back`, which passes
            // false.
            DetailsModel.OnPickupTrip = async (TripDisplayEntry _) =>
            {
                await Model.DoShow(ReturnsViewModel.SHOW_STATE.ITEMS, true);
            };

            SatchelPage.OnCancel = () =>
            {
                // The move to LOCATION is handed to the dialog as a callback instead of running
                // directly.
                ReturnItems.CancelReturnDialog(async () =>
                {
                    await Model.Show(ReturnsViewModel.SHOW_STATE.LOCATION);
                });
            };

            SatchelPage.OnAccept = async (string satchel) =>
            {
                ReturnsSignPage.Satchel = satchel;
                await Model.Show(ReturnsViewModel.SHOW_STATE.SIGN);
            };


            // Replaces the model's show delegate with this view's transition logic, so calls
            // through `Model.Show` from the handlers above end up here.
            Model.Show = async (ReturnsViewModel.SHOW_STATE showState, bool resetScan) =>
            {
                // A request for the state already shown does nothing: it does no cleanup and no
                // fading, and `resetScan` is ignored.
                if (showState != CurrentShowState)
                {
                    PreviousShowState = CurrentShowState;
                    CurrentShowState = showState;

                    bool fadeLocation = false;
                    bool fadeItems = false;
                    bool fadeAccepted = false;
                    bool fadeFutile = false;
                    bool fadeSign = false;
                    bool fadeSatchel = false;
                    bool fadeDetails = false;

                    // Only the LOCATION, ITEMS and SATCHEL pages scan, so only leaving those
                    // states needs a stop or cancel call.
                    switch (PreviousShowState)
                    {
                        case ReturnsViewModel.SHOW_STATE.LOCATION:
                            {
                                Location.TripsViewModel.Scanning = false;
                            }
                            break;
                        case ReturnsViewModel.SHOW_STATE.ITEMS:
                            {
                                ReturnItemsPage.Cancel();
                            }
                            break;
                        case ReturnsViewModel.SHOW_STATE.SATCHEL:
                            {
                                SatchelPage.Cancel();
                            }
                            break;
                    }

                    // Sets up the incoming page before the fade. DETAILS gets the currently
                    // selected trip, and ITEMS restarts scanning, optionally reset.
                    switch (showState)
                    {
                        case ReturnsViewModel.SHOW_STATE.LOCATION:
                            {
                                Location.Cancel(false);
                            }
                            break;
                        case ReturnsViewModel.SHOW_STATE.DETAILS:
                            {
                                DetailsModel.Trip = Model.SelectedDisplayEntry;
                            }
                            break;
                        case ReturnsViewModel.SHOW_STATE.ITEMS:
                            {
                                ReturnItemsPage.StartScanning(resetScan);
                            }
                            break;
                        case ReturnsViewModel.SHOW_STATE.SATCHEL:
                            {
                                SatchelPage.StartScanning();
                            }
                            break;
                    }

                    // Each named state sets exactly one flag. NONE leaves all flags false.
                    switch (showState)
                    {
                        case ReturnsViewModel.SHOW_STATE.LOCATION:
                            fadeLocation = true;
                            break;
                        case ReturnsViewModel.SHOW_STATE.ITEMS:
                            fadeItems = true;
                            break;
                        case ReturnsViewModel.SHOW_STATE.ACCEPT:
                            fadeAccepted = true;
                            break;
                        case ReturnsViewModel.SHOW_STATE.FUTILE:
                            fadeFutile= true;
                            break;
                        case ReturnsViewModel.SHOW_STATE.SIGN:
                            fadeSign = true;
                            break;
                        case ReturnsViewModel.SHOW_STATE.SATCHEL:
                            fadeSatchel = true;
                            break;
                        case ReturnsViewModel.SHOW_STATE.DETAILS:
                            fadeDetails = true;
                            break;
                    }

                    // All seven areas are animated together and awaited as a group, each with its
                    // flag marking whether it is the one to show.
                    await Task.WhenAll
                    (
                        Extensions.RaiseAndFade(this, Location, fadeLocation),
                        Extensions.RaiseAndFade(this, ItemsArea, fadeItems),
                        Extensions.RaiseAndFade(this, AcceptArea, fadeAccepted),
                        Extensions.RaiseAndFade(this, FutileArea, fadeFutile),
                        Extensions.RaiseAndFade(this, SignArea, fadeSign),
                        Extensions.RaiseAndFade(this, SatchelArea, fadeSatchel),
                        Extensions.RaiseAndFade(this, DetailsArea, fadeDetails)
                    );
                }
            };

            // The hardware back key uses the same route as the on-screen back buttons.
            Globals.BackButton.OnBackKey = Back;

            // Placed last, after every handler and `Model.Show` are assigned, so the view opens on
            // LOCATION.
            Back();
		}

		/// <summary>
		/// Shared by the items page, the details page and the back key. It always goes to LOCATION
		/// with `resetScan` false.
		/// </summary>
		Task Back()
		{
			return Model.DoShow(ReturnsViewModel.SHOW_STATE.LOCATION, false);
		}


    }
}
