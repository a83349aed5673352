/*
 * Runs the driver app's main page, and the page and its view model talk only through delegates.
 * The constructor registers the page and its load area with Applications, gives the view model
 * callbacks to slide the menu, confirm sign-out and show a trip id, and then starts the sign-in
 * program. Changes to the view model's bound state trigger DependsUpon handlers that save
 * settings, raise events or run programs. A 15-second timer pings a remote service and sets the
 * online flags on the dispatcher. When MenuVisible first becomes true, an updater is created that
 * saves new packages and flags them for installing at a later initialisation.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.Dynamic;
using ViewModelsBase;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Input;
using CommandViewModel;
using static DraviZa.Applications;
using DraviZa.Views;
using Globals;
using EmbeddedResources;
using WeakEvent;



using DataBindingModel = System.ValueTuple<string, object, object>;

using Timer = System.Timers.Timer;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static Utils.Strings;

using DraviZa.Controls;
using IdsUpdater;

namespace DraviZa.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainPage : ContentPage
    {
        /// <summary>
        /// Holds the page most recently constructed.
        /// </summary>
        public static MainPage Instance { get; private set; }

        /// <summary>
        /// Shows the driver the given trip id, the waybill.
        /// </summary>
        public Action<string> ShowLoadView;

        private Page MainContent;
        private ImageButton MenuButton;
        private AbsoluteLayout BaseLayout;
        private ContentView LoadView;
        private AbsoluteLayout MenuBackground;
        private Frame MainMenuFrame;
        private FlexLayout MainMenu;

        /// <summary>
        /// Builds the page with the menu closed, then runs SignIn from the programs of no carrier.
        /// </summary>
        public MainPage()
        {
            Instance = this;
            InitializeComponent();
            // Applications keeps the load view and this page for the programs it runs, so both are
            // set before RunProgram below.
            Applications.LoadArea = LoadView;
            Applications.MainContentPage = this;

            // The view model comes from BindingContext, which must hold a MainPageViewModel once
            // InitializeComponent returns, or this line fails.
            var Model = (MainPageViewModel)BindingContext;
            MenuBackground.IsVisible = false;
            // IsMenuOpen defaults to true in the view model, so the page forces it false to start
            // with the menu closed.
            Model.IsMenuOpen = false;
            Model.OnShowMenu = ShowMenu;
            // Hiding the menu also marks it closed, so the next ShowMenu command opens it instead
            // of closing it.
            Model.OnMenuVisible = visible =>
            {
                if (!visible)
                    Model.IsMenuOpen = false;
            };
            // The returned task yields true only when the driver taps the Yes button;
            // Execute_SignOut uses that result to decide whether to kill the app.
            Model.DisplaySignOutAlert = () => DisplayAlert(Globals.Resources.GetStringResource("SignOut"), Globals.Resources.GetStringResource("SignOutQuestion"),
                                                           Globals.Resources.GetStringResource("Yes"), Globals.Resources.GetStringResource("No"));
            // For now a trip id is shown as a one-button alert.
            ShowLoadView = tripId => DisplayAlert(Globals.Resources.GetStringResource("DetailsTripId"), tripId, Globals.Resources.GetStringResource("Ok"));

            // The program list must be in place before any program can be run by id.
            Applications.Programs = Modifications.Users.Programs;
            Applications.RunProgram(Applications.SIGN_IN);
        }

        /// <summary>
        /// Slides the menu in from the right, or out.
        /// </summary>
        private async Task ShowMenu(bool open)
        {
            if (open)
            {
                // The frame is placed one page width to the right, just off screen. The background
                // is raised above the content and the frame above the background, and then the
                // frame slides to zero over 250 ms.
                MainMenuFrame.TranslationX = Width;
                MenuBackground.IsVisible = true;
                BaseLayout.RaiseChild(MenuBackground);
                BaseLayout.RaiseChild(MainMenuFrame);
                await MainMenuFrame.TranslateTo(0, 0, 250);
            }
            else
            {
                // The frame slides off first and the background is hidden afterwards, so the
                // dimmed backdrop stays until the animation ends.
                await MainMenuFrame.TranslateTo(Width, 0, 250);
                MenuBackground.IsVisible = false;
            }
        }

        /// <summary>
        /// Each menu cell is a label bound to the item's Text property. The MenuTextColor resource
        /// is applied only if it resolves to a Color; otherwise the label keeps its default colour.
        /// </summary>
        private DataTemplate CreateMenuItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var label = new Label
                {
                    Margin = new Thickness(10, 0, 0, 0),
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label))
                };
                label.SetBinding(Label.TextProperty, "Text");
                if (FindResource("MenuTextColor") is Color textColor)
                {
                    label.TextColor = textColor;
                }
                return new ViewCell { View = label };
            });
        }

        /// <summary>
        /// Looks up the page's own resources first, then the application's, and returns null if
        /// neither has the key.
        /// </summary>
        private object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }
            var appResources = Application.Current?.Resources;
            if (appResources != null && appResources.TryGetValue(key, out value))
            {
                return value;
            }
            return null;
        }
    }

    /// <summary>
    /// Holds the state the main page binds to. Setters go through Get/Set, and methods marked
    /// DependsUpon run when the named properties change.
    /// </summary>
    public class MainPageViewModel : XamlViewModel.Xamarin.ViewModelBase
    {
        /// <summary>
        /// Sort choices are saved as ints and cast back to this enum, so reordering the members
        /// changes the meaning of saved settings.
        /// </summary>
        public enum SORT
        {
            STATUS,
            TRIP_ID,
            DUE_DATE_TIME,
            ACCOUNT_ID,
            COMPANY,
            REFERENCE,
            NEW
        }

        /// <summary>
        /// Saved as the int Visibility setting and cast back, so member order matters here too.
        /// </summary>
        public enum VISIBILITY
        {
            ALL,
            PICKUPS,
            DELIVERIES,
            NEW
        }

        public struct FilterSet
        {
            public VISIBILITY Visibility;
            public SORT PrimarySort, SecondarySort;
        }

        public static MainPageViewModel Instance { get; private set; }
        
        /// <summary>
        /// Static copy of the last ping result, readable without an instance.
        /// </summary>
        public static bool IsOnline { get; private set; } = false;
         /// <summary>
         /// Guards against overlapping pings: a call made while a ping is still running returns at
         /// once.
         /// </summary>
         bool InPing = false;
        public async Task DoPing()
        {
            if ( ! InPing )
            {
                InPing = true;
                try
                {
                    // Stays empty when the request throws, so a failed ping reads as offline.
                    var Ok = "";
                    try
                    {
                        Ok = await  AzureRemoteService.Azure.Client.RequestPing();
                    }
                    catch
                    {
                    }
                    // Only the exact reply "OK" counts as online.
                    var OLine = Ok == "OK";
                    // The timer raises Elapsed on a thread-pool thread, so the bound flags and the
                    // ping event are updated through the dispatcher.
                    Dispatcher(() =>
                    {
                        IsOnline = OLine;
                        OnLine = OLine;
                        OffLine = !OLine;
                        Globals.Service.OnPingEvent.Raise(this, OLine);
                    });
                }
                finally
                {
                    // Cleared in finally so that an exception cannot leave pinging blocked for
                    // good.
                    InPing = false;
                }
            }
        }


        public MainPageViewModel()
        {
            Instance = this;
            if ( !IsInDesignMode)
            {

                // Elapsed repeats every interval because AutoReset defaults to true.
                PingTimer.Elapsed += async (o,elapsedEventArgs) => await DoPing();
                PingTimer.Start();
                // Pings once right away instead of waiting the first 15 seconds.
                var _ = Task.Run(async () => await DoPing());
                Gps.GpsViewModel.Instance.Start();
            }
            
        }

        readonly Timer PingTimer = new Timer(15000);// 15 seconds

        ///////////////////////////////////////////////////////////////////////////////////////////////
        /// Show GPS readings
        ///
        public bool ShowGps { get => Get(() => ShowGps, false); set => Set(() => ShowGps, value); }
        public string Latitude { get => Get(() => Latitude, "0"); set => Set(() => Latitude, value); }
        public string Longitude { get => Get(() => Longitude, "0"); set => Set(() => Longitude, value); }
        
        /// <summary>
        /// Defaults to true only in the designer, so the update indicator shows there.
        /// </summary>
        public bool UpdateAvailable { get => Get(() => UpdateAvailable,IsInDesignMode); set => Set(() => UpdateAvailable, value); }

        /// <summary>
        /// Saved so that a downloaded update is still flagged after a restart.
        /// </summary>
        [Setting]
        public bool UpdateNeeded { get => Get(() => UpdateNeeded, false); set => Set(() => UpdateNeeded, value); }

        public ICommand RunInstall => Commands["RunInstall"];

        public void Execute_RunInstall()
        {
            // Does nothing until the updater has been created, which happens when the menu first
            // becomes visible.
            Updater?.RunInstall();
        }

        public bool DebugServer { get => Get(() => DebugServer,false); set => Set(() => DebugServer, value); }

        bool PositionHandlerAdded;

        [DependsUpon(nameof(DebugServer))]
        public void WhenDebugServerChanges()
        {
            // The GPS readout is shown exactly while DebugServer is on.
            ShowGps = DebugServer;
            // The position handler is added only the first time DebugServer changes, so repeated
            // toggles do not stack up handlers.
            if (!PositionHandlerAdded)
            {
                PositionHandlerAdded = true;
                Globals.Gps.OnPositionChanged += (_, point) => {
                    // Invariant culture keeps the decimal point a '.' whatever the device locale.
                    Latitude = point.Latitude.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    Longitude = point.Longitude.ToString(System.Globalization.CultureInfo.InvariantCulture);
                };
            }
        }
        ///////////////////////////////////////////////////////////////////////////////////////////////
        /// Program Title
        ///
        public bool ProgramTitleVisible { get => Get(() => ProgramTitleVisible, true); set => Set(() => ProgramTitleVisible, value); }
        public string DriverName { get => Get(() => DriverName, "IDS Mobile"); set => Set(() => DriverName, value); }
        public bool ShowTripCount { get => Get(() => ShowTripCount, false); set => Set(() => ShowTripCount, value); }
        public int TripCount { get => Get(() => TripCount, 0); set => Set(() => TripCount, value); }

        public bool ShowScannedCount { get => Get(() => ShowScannedCount, false); set => Set(() => ShowScannedCount, value); }
        public int ScannedCount { get => Get(() => ScannedCount, 0); set => Set(() => ScannedCount, value); }

        public bool OnLine { get => Get(() => OnLine, false); set => Set(() => OnLine, value); }
        public bool OffLine { get => Get(() => OffLine, true); set => Set(() => OffLine, value); }

        /// <summary>
        /// Trip count and scanned count are never shown together. This flag stops each handler from
        /// reacting while the other is clearing its flag.
        /// </summary>
        bool InCountChange;
        [DependsUpon(nameof(ShowTripCount))]
        public void WhenShowTripCountChanges()
        {
            if (ShowTripCount && ! InCountChange)
            {
                InCountChange = true;
                // Turning the trip count on turns the scanned count off.
                ShowScannedCount = false;
                InCountChange = false;
            }
        }

        [DependsUpon(nameof(ShowScannedCount))]
        public void WhenShowScannedCountChanges()
        {
            if (ShowScannedCount && ! InCountChange)
            {
                InCountChange = true;
                ShowTripCount = false;
                InCountChange = false;
                // Each time the scanned count is turned on, it restarts from zero.
                ScannedCount = 0;
            }
        }

        /// <summary>
        /// Handlers are held through WeakEventSource, so a subscriber does not stay alive only
        /// because it is subscribed.
        /// </summary>
        private readonly WeakEventSource<(VISIBILITY, SORT, SORT)> _OnSortFilterChange = new WeakEventSource<(VISIBILITY, SORT, SORT)>();
        public event EventHandler<(VISIBILITY, SORT, SORT)> OnSortFilterChange
        {
            add => _OnSortFilterChange.Subscribe(value);
            remove => _OnSortFilterChange.Unsubscribe(value);
        }

        /// <summary>
        /// Builds a new struct on every read from the three saved ints.
        /// </summary>
        public FilterSet Filters => new FilterSet { Visibility = (VISIBILITY)Visibility,
                                                    PrimarySort = (SORT)PrimarySort,
                                                    SecondarySort = (SORT)SecondarySort };
        [Setting]
        public int Visibility { get => Get(()=>Visibility,0); set => Set(()=>Visibility,value); }
        [Setting]
        public int PrimarySort { get => Get(()=>PrimarySort,0); set => Set(()=>PrimarySort,value); }
        [Setting]
        public int SecondarySort { get => Get(()=>SecondarySort,0); set => Set(()=>SecondarySort,value); }

        /// <summary>
        /// A change to visibility or to either sort key saves the settings and sends subscribers
        /// all three current values. For example, PrimarySort 2 raises (ALL, DUE_DATE_TIME, STATUS)
        /// when the other two are 0.
        /// </summary>
        [DependsUpon(nameof(Visibility))]
        [DependsUpon(nameof(PrimarySort))]
        [DependsUpon(nameof(SecondarySort))]
        public void SortSave()
        {
            SaveSettings();
            _OnSortFilterChange.Raise(this, ((VISIBILITY)Visibility, (SORT)PrimarySort, (SORT)SecondarySort));
        }

        public string VersionNumber { get => Get(() => VersionNumber, CurrentVersion.VERSION); set => Set(() => VersionNumber, value); }
        public bool AllowManualBarcode { get => Get(() => AllowManualBarcode, false); set => Set(() => AllowManualBarcode, value); }
        [Setting]
        public bool ManualBarcodeInput { get => Get(() => ManualBarcodeInput,IsInDesignMode); set => Set(() => ManualBarcodeInput, value); }
        [DependsUpon500(nameof(ManualBarcodeInput))]
        public void WhenManualBarcodeInputChanges()
        {
            SaveSettings();
        }
        ///////////////////////////////////////////////////////////////////////////////////////////////
        /// Show Menu
        ///
        public ICommand ShowMenu => Commands["ShowMenu"];

        public void Execute_ShowMenu()
        {
            // Each command toggles the menu; WhenMenuOpenChanges does the animation.
            IsMenuOpen = !IsMenuOpen;
        }

        public bool MenuVisible { get => Get(() => MenuVisible,IsInDesignMode); set => Set(() => MenuVisible, value); }

        protected override void AfterLoadSettings()
        {
            base.AfterLoadSettings();
            // The global Allow flag is copied from this view model. The global Use flag is true
            // only when both are true; for example, Allow false and Use true gives false.
            Globals.BarcodeScanners.UseThirdPartyScanner
                    = (Globals.BarcodeScanners.AllowThirdPartyScanner = AllowThirdPartyScanner)
                                                                      && UseThirdPartyScanner;
        }
        public bool AllowThirdPartyScanner { get => Get(() => AllowThirdPartyScanner,false); set => Set(() => AllowThirdPartyScanner, value); }
        [Setting]
        public bool UseThirdPartyScanner { get => Get(() => UseThirdPartyScanner,false); set => Set(() => UseThirdPartyScanner, value); }
        [DependsUpon(nameof(UseThirdPartyScanner))]
        public void WhenUseThirdPartyScanner()
        {
            // Pushes the new choice to the global scanners, saves it, and then tells listeners the
            // scanner type changed.
            Globals.BarcodeScanners.UseThirdPartyScanner = UseThirdPartyScanner;
            SaveSettings();
            BarcodeScanner.RaiseScannerTypeChange();
        }

        protected override void OnInitialised()
        {
            base.OnInitialised();

            // Installs the default scanner as the standard one on each initialisation.
            Globals.BarcodeScanners.StandardScanner = new DraviZa.Controls.Default.BarcodeScanner();

            // The flag is cleared and saved before installing, so a saved update starts one
            // install per set flag. The zero-interval updater here is used only to run that
            // install.
            if (UpdateNeeded)
            {
                UpdateNeeded = false;
                SaveSettings();
                CreateUpdater(0).RunInstall();

            }
        }

        /// <summary>
        /// When the updater delivers a package, OnSaveUpdate stores it. Success sets both update
        /// flags and an exception clears both; settings are saved either way. The channel is the
        /// carrier id in lower case, or "Default" when there are no carrier modifications.
        /// </summary>
        Updater CreateUpdater(int pollingInterval = 60) => new Updater(
                CurrentVersion.CURRENT_VERSION,
                "App",
                "com.welritra.DraviZa.apk",
                (fileName, newVersionNumber, bytes) =>
                {
                    try
                    {
                        Globals.Updates.OnSaveUpdate?.Invoke(fileName, newVersionNumber, bytes);
                        UpdateAvailable = true;
                        UpdateNeeded = true;
                    }
                    catch
                    {
                        UpdateAvailable = false;
                        UpdateNeeded = false;
                    }
                    finally
                    {
                        SaveSettings();
                    }
                },
                Modifications.Users.HasCarrierModifications ? Modifications.Users.CarrierId.ToLower()
                                                                : "Default",
                pollingInterval,
                filename => Globals.Updates.OnRunUpdate?.Invoke(filename)
        );

        /// <summary>
        /// Created lazily, once, in WhenMenuVisibleChanges.
        /// </summary>
        Updater Updater = null;

        [DependsUpon(nameof(MenuVisible))]
        public void WhenMenuVisibleChanges()
        {
            // Exceptions from the page callback are swallowed so that creating the updater in
            // finally still happens.
            var ShowVisible = MenuVisible;
            try
            {
                OnMenuVisible?.Invoke(ShowVisible);
            }
            catch
            {

            }
            finally
            {
                // Creates the polling updater the first time the menu becomes visible outside the
                // designer.
                if (Updater == null && ShowVisible && ! IsInDesignMode)
                {
                    Updater = CreateUpdater(60);
                }
            }
        }
        public bool MenuEnabled { get => Get(() => MenuEnabled,true); set => Set(() => MenuEnabled, value); }
        /// <summary>
        /// Defaults to open; the page sets it false at construction.
        /// </summary>
        public bool IsMenuOpen { get => Get(() => IsMenuOpen,true); set => Set(() => IsMenuOpen, value); }
        public Action<bool> OnMenuVisible = null;

        /// <summary>
        /// The menu stays disabled while the slide animation runs so taps cannot start overlapping
        /// animations. It is re-enabled in finally even if the animation throws.
        /// </summary>
        [DependsUpon(nameof(IsMenuOpen), Delay=250)]
        public async void WhenMenuOpenChanges()
        {
            if ( ! IsInDesignMode)
            {
                MenuEnabled = false;
                try
                {
                    if (OnShowMenu != null)
                    {
                        await OnShowMenu(IsMenuOpen);
                    }
                }
                finally
                {
                    MenuEnabled = true;
                }
            }
        }

        public string CurrentProgramDescription { get => Get(() => CurrentProgramDescription,""); set => Set(() => CurrentProgramDescription,value); }

        public ObservableCollection<MenuEntry>    MenuItemsSource       { get => Get(() => MenuItemsSource, new ObservableCollection<MenuEntry>()); set => Set(() => MenuItemsSource, value); }
        /// <summary>
        /// Saved; -1 means nothing is selected.
        /// </summary>
        [Setting]
        public int                                MenuSelectedIndex     { get => Get(() => MenuSelectedIndex, -1); set => Set(() => MenuSelectedIndex, value); }
        public MenuEntry                       SelectItemMenuEntry   { get => Get(() => SelectItemMenuEntry, new MenuEntry{Text=""}); set => Set(() => SelectItemMenuEntry, value); }

        [DependsUpon(nameof(MenuSelectedIndex))]
        public void WhenMenuSelectedIndexChanges()
        {
            var index = MenuSelectedIndex;
            // Indexes outside the list are ignored; for example, a saved index of 3 with two items
            // selects nothing.
            if (index >= 0)
            {
                var menu = MenuItemsSource;
                if (index < menu.Count)
                {
                    SelectItemMenuEntry = menu[index];
                }
            }
        }

        [DependsUpon(nameof(SelectItemMenuEntry))]
        public void WhenMenuSelectionChanges()
        {
            // Programs run from the menu only after sign-in has set both a carrier id and a user
            // name; entries with a blank Id are ignored.
            if (Modifications.Users.CarrierId.IsNotNullOrWhiteSpace() && Modifications.Users.UserName.IsNotNullOrWhiteSpace()) {
                var entry= SelectItemMenuEntry;
                if (entry.Id.IsNotNullOrWhiteSpace())
                {
                    var id = SelectItemMenuEntry.Id;
                    // Finds the entry's position by Id. It stays -1 if the entry is not in the
                    // list, and the first match wins when ids repeat.
                    var index = 0;
                    var foundAt = -1;
                    foreach (var item in MenuItemsSource)
                    {
                        if (id == item.Id)
                        {
                            foundAt = index;
                            break;
                        }

                        index++;
                    }

                    CurrentProgramDescription = entry.Text;
                    // Writing the position back keeps the saved index in step with the entry
                    // chosen by id.
                    MenuSelectedIndex = foundAt;
                    SaveSettings();
                    // The menu is closed before the selected program runs.
                    IsMenuOpen = false;
                    Applications.RunProgram(entry.Id);
                }
            }
            
        }
        ///////////////////////////////////////////////////////////////////////////////////////////////
        /// Sign Out
        ///
        public Func<Task<bool>> DisplaySignOutAlert;

        public ICommand SignOut => Commands["SignOut"];

        /// <summary>
        /// Does nothing if the page has not supplied the alert; otherwise the app is killed only
        /// when the driver answers Yes.
        /// </summary>
        public async void Execute_SignOut()
        {
            if (DisplaySignOutAlert != null)
            {
                if (await DisplaySignOutAlert())
                {
                    Applications.Kill();
                }
            }
        }

        /// <summary>
        /// Set by the page to its slide animation; awaited in WhenMenuOpenChanges with the new open
        /// state.
        /// </summary>
        public Func<bool, Task> OnShowMenu;

    }

}
