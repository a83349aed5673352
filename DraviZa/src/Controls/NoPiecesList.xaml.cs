/*
 * A list control whose view model is the one the XAML sets on Root. The control passes
 * TripDisplayEntries and SelectedItem down to that model. The model in turn calls back through
 * three delegates: cancel and next run the bound OnCancel and OnNext commands with the control as
 * parameter, and a scan that is wrong for this location plays the bad-scan sound and then shows an
 * error dialog. StartScanning and StopScanning only switch the model's IsScanning.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using DraviZa.Views.BaseViewModels;
using Globals;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DraviZa.Controls
{
    /// <summary>
    /// Each trip of TripDisplayEntries is scanned by its id; a scanned trip leaves the list, and
    /// Next comes when all are scanned.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NoPiecesList : ContentView
    {
        private readonly NoPiecesViewModel Model;

        public NoPiecesList()
        {
            InitializeComponent();

            // The cast fails if Root carries another kind of binding context; Owner lets the model
            // reach this control.
            Model = (NoPiecesViewModel)Root.BindingContext;
            Model.Owner = this;
            // The command is read when the callback runs, so a command bound later is still used;
            // a null command runs nothing, and CanExecute is not asked.
            Model.OnCancel = () => OnCancel?.Execute(this);
            Model.OnNext = () => OnNext?.Execute(this);
            // The sound plays at once, and the dialog is awaited after it.
            Model.OnNotForThisLocation = async () =>
            {
                Sounds.PlayBadScanSound();
                await Dialogs.ErrorDialog.Execute("PriorityNotForThisLocation", true);
            };
        }

        /// <summary>
        /// A null collection becomes an empty one, so the model never receives null.
        /// </summary>
        public static readonly BindableProperty TripDisplayEntriesProperty = BindableProperty.Create(nameof(TripDisplayEntries), typeof(ObservableCollection<TripDisplayEntry>), typeof(NoPiecesList),
            propertyChanged: (b, _, value) => ((NoPiecesList)b).Model.TripDisplayEntries = value as ObservableCollection<TripDisplayEntry> ?? new ObservableCollection<TripDisplayEntry>());

        public ObservableCollection<TripDisplayEntry> TripDisplayEntries
        {
            set => SetValue(TripDisplayEntriesProperty, value);
            get => (ObservableCollection<TripDisplayEntry>)GetValue(TripDisplayEntriesProperty);
        }

        public static readonly BindableProperty OnCancelProperty = BindableProperty.Create(nameof(OnCancel), typeof(ICommand), typeof(NoPiecesList));

        public ICommand OnCancel
        {
            set => SetValue(OnCancelProperty, value);
            get => (ICommand)GetValue(OnCancelProperty);
        }

        public static readonly BindableProperty OnNextProperty = BindableProperty.Create(nameof(OnNext), typeof(ICommand), typeof(NoPiecesList));

        public ICommand OnNext
        {
            set => SetValue(OnNextProperty, value);
            get => (ICommand)GetValue(OnNextProperty);
        }

        /// <summary>
        /// TwoWay, so a selection made here flows back to the bound screen property as well as down
        /// to the model.
        /// </summary>
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(TripDisplayEntry), typeof(NoPiecesList), null, BindingMode.TwoWay,
            propertyChanged: (b, _, value) => ((NoPiecesList)b).Model.SelectedItem = value as TripDisplayEntry);

        public TripDisplayEntry SelectedItem
        {
            set => SetValue(SelectedItemProperty, value);
            get => (TripDisplayEntry)GetValue(SelectedItemProperty);
        }

        /// <summary>
        /// Turns scanning on in the view model.
        /// </summary>
        public void StartScanning()
        {
            Model.IsScanning = true;
        }

        /// <summary>
        /// Turns scanning off in the view model.
        /// </summary>
        public void StopScanning()
        {
            Model.IsScanning = false;
        }
    }
}
