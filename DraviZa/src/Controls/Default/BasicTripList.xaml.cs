/*
 * Wraps a view model declared in XAML and exposes three bindable properties (selected trip, tap
 * command and trip list) that a parent page can bind to. The constructor takes the view model from
 * Root's binding context and stores it. Changes to SelectedItem and TripDisplayEntries are pushed
 * into that model through their static change handlers. A selection change also runs the
 * ItemTapped command.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using DraviZa.Views.BaseViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DraviZa.Controls.Default
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BasicTripList
    {
        /// <summary>
        /// Two-way binding lets a value set on the control flow back to the bound source; every
        /// change, including one to null, reaches SelectedItemPropertyChanged.
        /// </summary>
        public static readonly BindableProperty SelectedItemProperty =
            BindableProperty.Create(
                nameof(SelectedItem),
                typeof(TripDisplayEntry),
                typeof(BasicTripList),
                null,
                BindingMode.TwoWay,
                propertyChanged: SelectedItemPropertyChanged);

        public static readonly BindableProperty ItemTappedProperty =
            BindableProperty.Create(
                nameof(ItemTapped),
                typeof(ICommand),
                typeof(BasicTripList));

        public static readonly BindableProperty TripDisplayEntriesProperty =
            BindableProperty.Create(
                nameof(TripDisplayEntries),
                typeof(ObservableCollection<TripDisplayEntry>),
                typeof(BasicTripList),
                new ObservableCollection<TripDisplayEntry>(),
                BindingMode.TwoWay,
                propertyChanged: TripDisplayEntriesPropertyChanged);

        private readonly BasicTripListViewModel Model;

        public BasicTripList()
        {
            // Must come first: Root and its BindingContext are created by the XAML load, and the
            // cast throws if that context is not a BasicTripListViewModel.
            InitializeComponent();

            var model = (BasicTripListViewModel) Root.BindingContext;
            // This back-reference lets the view model reach the control that hosts it.
            model.Owner = this;
            Model = model;
        }

        public TripDisplayEntry SelectedItem
        {
            get => (TripDisplayEntry) GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        public ICommand ItemTapped
        {
            get => (ICommand) GetValue(ItemTappedProperty);
            set => SetValue(ItemTappedProperty, value);
        }

        public ObservableCollection< TripDisplayEntry> TripDisplayEntries
        {
            get => ( ObservableCollection<TripDisplayEntry>) GetValue(TripDisplayEntriesProperty);
            set => SetValue(TripDisplayEntriesProperty, value);
        }

        private static void SelectedItemPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is BasicTripList control)
            {
                // A null value clears the model's selection, and the command below still runs.
                control.Model.SelectedItem = newValue as TripDisplayEntry;

                var command = control.ItemTapped;
                // The control itself, not the selected entry, is passed as the command parameter.
                if (command != null && command.CanExecute(control))
                {
                    command.Execute(control);
                }
            }
        }

        private static void TripDisplayEntriesPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is BasicTripList control)
            {
                // A null value is ignored, so the model keeps its previous list.
                if (newValue is ObservableCollection<TripDisplayEntry> entries)
                {
                    control.Model.TripDisplayEntries = entries;
                }
            }
        }
    }
}
