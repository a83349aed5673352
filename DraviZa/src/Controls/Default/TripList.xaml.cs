/*
 * A Xamarin.Forms trip list control whose XAML root already carries a TripListViewModel as its
 * binding context. The constructor takes that view model, gives it a back-reference to the
 * control, and keeps it. Several bindable properties then pass their new values on to it:
 * selection, FilterOnEmpty, the trip id filter and the status filter. A change of selection also
 * runs the ItemTapped command. Replacing TripDisplayEntries re-sends the current id filter to the
 * model.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Protocol.Data;
using DraviZa.Views.BaseViewModels;

namespace DraviZa.Controls.Default
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TripList : ContentView
    {
        /// <summary>
        /// Every property-changed callback below writes through this field, so it must be set
        /// before any of them fires.
        /// </summary>
        private readonly TripListViewModel Model;

        /// <summary>
        /// Reads the model's Trips on each access rather than holding a dictionary of its own.
        /// </summary>
        public Dictionary<string, Trip> Trips => Model.Trips;

        public TripList ()
		{
			InitializeComponent();

			// The explicit cast throws InvalidCastException if the XAML binds another type, and a
			// null context fails on the next line.
			var model = (TripListViewModel)Root.BindingContext;
            model.Owner = this;
            Model = model;
        }


        /// <summary>
        /// TwoWay by default, so a binding that names no mode still writes the selection back to
        /// its source.
        /// </summary>
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(TripDisplayEntry), typeof(TripList), defaultBindingMode: BindingMode.TwoWay, propertyChanged: SelectedItemPropertyChanged);

        private static void SelectedItemPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is TripList list)
            {
                // A value that is not a TripDisplayEntry, including null when the selection is
                // cleared, reaches the model as null.
                list.Model.SelectedItem = newValue as TripDisplayEntry;
                var command = list.ItemTapped;
                // The null-conditional check skips a missing command. The control itself, not the
                // entry, is the parameter, and clearing the selection also runs the command.
                // Picking the entry that is already selected raises no change, so it runs nothing.
                if (command?.CanExecute(list) == true)
                    command.Execute(list);
            }
        }

        public TripDisplayEntry SelectedItem
        {
            set => SetValue(SelectedItemProperty, value);
            get => (TripDisplayEntry)GetValue(SelectedItemProperty);
        }


        public static readonly BindableProperty ItemTappedProperty = BindableProperty.Create(nameof(ItemTapped), typeof(ICommand), typeof(TripList));

        public ICommand ItemTapped
        {
            set => SetValue(ItemTappedProperty, value);
            get => (ICommand)GetValue(ItemTappedProperty);
        }

        /// <summary>
        /// Defaults to true. No callback is attached, so only XAML bindings read it.
        /// </summary>
        public static readonly BindableProperty EnableWaitingForTripsProperty = BindableProperty.Create(nameof(EnableWaitingForTrips), typeof(bool), typeof(TripList), true);

        public bool EnableWaitingForTrips
        {
            set => SetValue(EnableWaitingForTripsProperty, value);
            get => (bool)GetValue(EnableWaitingForTripsProperty);
        }


        /// <summary>
        /// Also defaults to true, with no callback.
        /// </summary>
        public static readonly BindableProperty WaitingForTripsProperty = BindableProperty.Create(nameof(WaitingForTrips), typeof(bool), typeof(TripList), true);

        public bool WaitingForTrips
        {
            set => SetValue(WaitingForTripsProperty, value);
            get => (bool)GetValue(WaitingForTripsProperty);
        }

        public static readonly BindableProperty TripDisplayEntriesProperty = BindableProperty.Create(nameof(TripDisplayEntries), typeof(ObservableCollection<TripDisplayEntry>), typeof(TripList), propertyChanged: TripDisplayEntriesPropertyChanged);

        private static void TripDisplayEntriesPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // we set the trip id filter list to be a copy of itself in order to fire its changed event again
            if(bindable is TripList list && list.TripIdFilter != null)
            {
                // Handing back the same instance would raise nothing, since a bindable property
                // skips a value equal to the current one; a fresh copy makes
                // TripIdFilterPropertyChanged run and pass the filter to the model again. A null
                // filter is left as it is, and the model keeps its own.
                list.TripIdFilter = new List<string>(list.TripIdFilter);
            }
        }

        public ObservableCollection<TripDisplayEntry> TripDisplayEntries
        {
            set => SetValue(TripDisplayEntriesProperty, value);
            get => (ObservableCollection<TripDisplayEntry>)GetValue(TripDisplayEntriesProperty);
        }

        /// <summary>
        /// Stored only. Setting it does not inform the model.
        /// </summary>
        public static readonly BindableProperty FilteredTripDisplayEntriesProperty = BindableProperty.Create(nameof(FilteredTripDisplayEntries), typeof(ObservableCollection<TripDisplayEntry>), typeof(TripList));

        public ObservableCollection<TripDisplayEntry> FilteredTripDisplayEntries
        {
            set => SetValue(FilteredTripDisplayEntriesProperty, value);
            get => (ObservableCollection<TripDisplayEntry>)GetValue(FilteredTripDisplayEntriesProperty);
        }


        /// <summary>
        /// The default is false and raises no change event, so the model keeps its own initial
        /// setting until this property is set to true.
        /// </summary>
        public static readonly BindableProperty FilterOnEmptyProperty = BindableProperty.Create(nameof(FilterOnEmpty), typeof(bool), typeof(TripList), propertyChanged: FilterOnEmptyPropertyChanged);

        private static void FilterOnEmptyPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is TripList list && newValue is bool boolean)
            {
                list.Model.FilterOnEmpty = boolean;
            }
        }

        public bool FilterOnEmpty
        {
            set => SetValue(FilterOnEmptyProperty, value);
            get => (bool)GetValue(FilterOnEmptyProperty);
        }

        /// <summary>
        /// The default list is created once with this static field, so every TripList that never
        /// sets a filter shares that one object. Like any default, it is never pushed to the model.
        /// </summary>
        public static readonly BindableProperty TripIdFilterProperty = BindableProperty.Create(nameof(TripIdFilter), typeof(List<string>), typeof(TripList), new List<string>(), propertyChanged: TripIdFilterPropertyChanged);

        public List<string> TripIdFilter
        {
            set => SetValue(TripIdFilterProperty, value);
            get => (List<string>)GetValue(TripIdFilterProperty);
        }

        /// <summary>
        /// No default, so the filter starts as null.
        /// </summary>
        public static readonly BindableProperty TripStatusFilterProperty = BindableProperty.Create(nameof(TripStatusFilter), typeof(STATUS[]), typeof(TripList), propertyChanged: TripStatusFilterPropertyChanged);

        public STATUS[] TripStatusFilter
        {
            set => SetValue(TripStatusFilterProperty, value);
            get => (STATUS[])GetValue(TripStatusFilterProperty);
        }

        private static void TripIdFilterPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is TripList list)
            {
                // A null or differently typed value leaves the model's previous id filter in
                // place.
                if (newValue is List<string> tripIds)
                {
                    list.Model.TripIdFilter = tripIds;
                }
            }
        }

        private static void TripStatusFilterPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is TripList list)
            {
                // As with the id filter, null leaves the model's previous status filter unchanged.
                if (newValue is STATUS[] statusArr)
                {
                    list.Model.StatusFilter = statusArr;
                }
            }
        }
	}
}
