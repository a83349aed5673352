/*
 * Filters trip display entries by trip id and status and mirrors the result, the full list, the
 * waiting state and the selection onto a TripList owner. When the full entry list changes, it
 * pushes it to the owner, rebuilds the filtered collection and recomputes the waiting flags.
 * Property changes reach the owner through DependsUpon handlers, which dereference Owner, so it
 * needs assigning before filters or entries change.
 */
using DraviZa.Views.BaseViewModels;
using Protocol.Data;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace DraviZa.Controls.Default
{
	public class TripListViewModel : TripsBaseViewModel
	{
		private TripList _Owner = null;
		public TripList Owner
		{
			get { return _Owner; }
			set
			{
				_Owner = value;
				// Reapplying the filter here gives a newly assigned owner the current filtered
				// entries.
				WhenTripIdFilterChanges();
			}
		}

		protected override void OnInitialised()
		{
			base.OnInitialised();
			// Distance display follows the delivery geo-fence preference at initialisation.
			ShowDistance = Globals.Preferences.EnableDeliveryGeoFence;
		}
		
		public bool ShowDistance { get => Get(() => ShowDistance, false); set => Set(() => ShowDistance, value); }
		public ObservableCollection<TripDisplayEntry> FilteredTripDisplayEntries { get => Get(() => FilteredTripDisplayEntries, new ObservableCollection<TripDisplayEntry>()); set => Set(() => FilteredTripDisplayEntries, value); }
		[DependsUpon(nameof(FilteredTripDisplayEntries))]
		public void WhenFilteredTripDisplayEntriesChange()
		{
			SetWaitingForTrips();
		}
		public bool FilterOnEmpty { get => Get(() => FilterOnEmpty, true); set => Set(() => FilterOnEmpty, value); }
		public List<string> TripIdFilter { get => Get(() => TripIdFilter, new List<string>()); set => Set(() => TripIdFilter, value); }
		public STATUS[] StatusFilter { get => Get(() => StatusFilter, System.Enum.GetValues<STATUS>()); set => Set(() => StatusFilter, value); }
		[DependsUpon(nameof(StatusFilter))]
		[DependsUpon(nameof(TripIdFilter))]
		[DependsUpon(nameof(FilterOnEmpty))]
		public void WhenTripIdFilterChanges()
		{
			// With an empty id filter, FilterOnEmpty chooses between all entries and none;
			// otherwise only listed ids pass, e.g. filter ["A"] keeps only entries whose TripId is
			// "A".
			IEnumerable<TripDisplayEntry> Subset = TripIdFilter.Count == 0 ? FilterOnEmpty ? TripDisplayEntries : new List<TripDisplayEntry>() : TripDisplayEntries.Where(De => TripIdFilter.Contains(De.TripId));
            // Every entry whose status is not listed is dropped; unset, every status is listed.
            STATUS[] StatFilter = StatusFilter;
            Subset = Subset.Where(E => StatFilter.Contains(E.Status));
            ObservableCollection<TripDisplayEntry> TempTripDisplays = new ObservableCollection<TripDisplayEntry>(Subset);
            // This view model and the owner receive the same collection instance.
            FilteredTripDisplayEntries = TempTripDisplays;
			Owner.FilteredTripDisplayEntries = TempTripDisplays;
		}

		void SetWaitingForTrips()
		{
			// Waiting is shown only when no entry passes the filters and the owner enables it;
			// NotWaitingForTrips is always set to the opposite.
			bool NeedWaiting = FilteredTripDisplayEntries.Count == 0 && Owner.EnableWaitingForTrips;
			WaitingForTrips = NeedWaiting;
			NotWaitingForTrips = !NeedWaiting;
		}
		public bool WaitingForTrips { get => Get(() => WaitingForTrips, false); set => Set(() => WaitingForTrips, value); }
		public bool NotWaitingForTrips { get => Get(() => NotWaitingForTrips, true); set => Set(() => NotWaitingForTrips, value); }
		[DependsUpon(nameof(WaitingForTrips))]
		public void WhenWaitingForTripsChanges()
		{
			Owner.WaitingForTrips = WaitingForTrips;
		}

		protected override void OnTripCountChange(int count)
		{
			SetWaitingForTrips();
		}

		public override void WhenTripDisplayEntriesChanges()
		{
			Owner.TripDisplayEntries = TripDisplayEntries;
			WhenTripIdFilterChanges();
			SetWaitingForTrips();
		}

		public TripDisplayEntry SelectedItem { get => Get(() => SelectedItem); set => Set(() => SelectedItem, value); }
		[DependsUpon(nameof(SelectedItem))]
		public void WhenSelectedItemChanges()
		{
			Owner.SelectedItem = SelectedItem;
		}
	}
}
