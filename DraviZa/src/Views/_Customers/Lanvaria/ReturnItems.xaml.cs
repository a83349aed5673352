/*
 * Provides a scanning view for returned items and connects its view model to the page that embeds
 * it. The constructor takes the view model from the XAML root's binding context. It wires the view
 * model's callbacks so back, next, futile and not-authorized events reach the public delegates the
 * host sets, and UI work goes through the dispatcher. Those delegates are read only when an event
 * fires, so the host may assign them after construction. The LocationItems bindable property
 * passes each new collection on to the view model.
 */
using DraviZa.Views.BaseViewModels;
using System;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DraviZa.Views._Customers.Lanvaria
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReturnItems : ContentView
    {
        /// <summary>
        /// Set in the constructor from the root's binding context, after InitializeComponent has
        /// run; every other member uses it.
        /// </summary>
        private readonly ReturnItemsViewModel Model;

        public Func<System.Threading.Tasks.Task> OnBackButton;
        public Func<System.Threading.Tasks.Task> OnFutile;
        public ReturnItemsViewModel.NextButtonEvent OnNextButton;

        public void StartScanning(bool resetScan)
        {
            Model.StartScanning(resetScan);
        }

        /// <summary>
        /// Clears both the scanning flag and the scanner-enabled flag on the view model.
        /// </summary>
        public void Cancel()
        {
            Model.IsScanning = false;
            Model.BarcodeScannerEnabled = false;
        }
        /// <summary>
        /// Posts a confirm alert to the UI dispatcher and calls onReturnCanceled only when the user
        /// picks Ok; choosing Cancel does nothing.
        /// </summary>
        public static void CancelReturnDialog(Action onReturnCanceled)
        {
            XamlViewModel.Xamarin.ViewModelBase.Dispatcher(async () =>
            {
                var cancelReturn = await MainPage.Instance.DisplayAlert(Globals.Resources.GetStringResource("Confirm"),
                                                                        Globals
                                                                          .Resources
                                                                          .GetStringResource("LanvariaCancelReturn"),
                                                                        Globals
                                                                          .Resources.GetStringResource("Ok"),
                                                                        Globals.Resources.GetStringResource("Cancel"));
                // DisplayAlert returns true for the accept button, which is the "Ok" text here.
                if (cancelReturn)
                    onReturnCanceled();
            });
        }

        public ReturnItems()
        {
            InitializeComponent();

            Model = (ReturnItemsViewModel)Root.BindingContext;

            // The lambda reads the OnNextButton field when the view model fires, so a handler
            // assigned later is still used, and a null one is skipped.
            Model.OnNextButton = (scanned, items) =>
                                 {
                                     OnNextButton?.Invoke(scanned, items);
                                 };

            Model.NotAuthorized = () =>
                                  {
                                      XamlViewModel.Xamarin.ViewModelBase.Dispatcher(async () =>
                                      {
                                          // The sound hook is optional; if it is unset, only the
                                          // alert shows.
                                          Globals.Sounds.PlayBadScanSound?.Invoke();
                                          await
                                              MainPage.Instance
                                                      .DisplayAlert(Globals.Resources.GetStringResource("Error"),
                                                                    Globals
                                                                      .Resources.GetStringResource("LanvariaNotAuthorized"),
                                                                    Globals
                                                                      .Resources
                                                                      .GetStringResource("Cancel"));
                                      });
                                  };

            Model.OnBackButton = () =>
                                 {
                                     // With no host handler, pressing back does nothing, and no
                                     // confirmation is shown either.
                                     if (OnBackButton != null)
                                     {
                                         XamlViewModel.Xamarin.ViewModelBase.Dispatcher(() =>
                                         {
                                             // Going back always passes through the confirm
                                             // dialog, so the host's OnBackButton runs only after
                                             // the user picks Ok.
                                             CancelReturnDialog(async () => { await OnBackButton(); });
                                         });
                                     }
                                 };

            Model.OnFutile = () =>
                             {
                                 // The event is forwarded only when the host has set a handler.
                                 if (OnFutile != null)
                                     OnFutile();
                             };
        }

        /// <summary>
        /// Two-way binding; its change callback copies each new collection into the view model.
        /// </summary>
        public static readonly BindableProperty LocationItemsProperty =
            BindableProperty.Create("LocationItems", typeof(ObservableCollection<TripDisplayEntry>), typeof(ReturnItems),
                                    new ObservableCollection<TripDisplayEntry>(), BindingMode.TwoWay,
                                    propertyChanged: LocationItemsPropertyChanged);

        private static void LocationItemsPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is ReturnItems controlInstance)
            {
                // A value that is not an ObservableCollection<TripDisplayEntry>, null included, is
                // ignored, and the view model keeps its previous list.
                if (newValue is ObservableCollection<TripDisplayEntry> val)
                {
                    controlInstance.Model.LocationItems = val;
                }
            }
        }

        public System.Collections.Generic.ICollection<TripDisplayEntry> LocationItems
        {
            get { return (System.Collections.Generic.ICollection<TripDisplayEntry>)GetValue(LocationItemsProperty); }
            // Only ObservableCollection values get past the change callback to the view model,
            // even though this setter accepts any ICollection.
            set { SetValue(LocationItemsProperty, value); }
        }
    }
}
