/*
 * Drives the returns flow between screens through the Show delegate, which the view supplies, and
 * keeps ShowTripCount in step with the screen shown. A futile or withdrawn outcome sends one
 * update for every trip in LocationItems, removes those trips, empties the list and returns to the
 * location screen. A completed pickup switches back to the location screen, sends the satchel
 * update and removes the given trips. Replacing TripDisplayEntries rebuilds TripIdFilter from
 * their ids.
 */
using CommandViewModel;
using DraviZa.Views.BaseViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Utils;
using Xamarin.Forms;

namespace DraviZa.Views._Customers.Lanvaria
{
	public class ReturnsViewModel : TripsBaseViewModel
	{
		public enum SHOW_STATE
		{
			NONE,
			LOCATION,
			ITEMS,
			ACCEPT,
			FUTILE,
			SIGN,
			SATCHEL,
			DETAILS
		}

		public delegate Task ShowDelegate ( SHOW_STATE state, bool resetScan = false ) ;
		/// <summary>
		/// Must be assigned before DoShow runs, since DoShow awaits it directly.
		/// </summary>
		public ShowDelegate Show;
		public void ProcessFutile(string reason, bool delete)
		{
			// delete true gives WITHDRAWN, otherwise FUTILE.
			var status = delete
				? Protocol.Data.STATUS.WITHDRAWN
				: Protocol.Data.STATUS.FUTILE;
			// The ids are snapshotted before LocationItems is replaced, so the update and the
			// removals use the same list.
			var ids = LocationItems.Select(E => E.TripId).ToList();
			var futile = new Protocol.Data._Customers.Lanvaria.Futile()
						 {
							 ProgramName = CurrentVersion.APP_VERSION,
							 TripIds = ids,
							 Reason = reason,
							 Status = status,
							 DateTime = DateTimeOffset.Now
						 } ;
			UpdateFromObject(
				new FutileUpdate
				{
					Futile = futile
				}
			);

			foreach ( var tripId in ids)
			{
				RemoveTrip(tripId);
			}

			LocationItems = new ObservableCollection<TripDisplayEntry>();
			// The returned task isn't awaited, so this method can return before the screen switch
			// finishes.
			DoShow(SHOW_STATE.LOCATION, true);
		}

		public void PickupComplete(List<string> tripIds, Protocol.Data._Customers.Lanvaria.Satchel satchel)
		{
			// The screen switch starts before the satchel update is sent and the trips are
			// removed.
			DoShow(SHOW_STATE.LOCATION, true);
			UpdateFromObject(
				new SatchelUpdate
				{
					Satchel = satchel
				}
			);
			RemoveTrips(tripIds);
		}

		public ReturnsViewModel() : base(false)
		{
		}

		public ICommand ItemTapped => Commands[nameof(ItemTapped)];
		public void Execute_ItemTapped()
		{
			// The getter defaults to a new empty entry, so this check only fails after an explicit
			// null is assigned.
			if (SelectedDisplayEntry != null)
			{
				DoShow(SHOW_STATE.DETAILS, false);
			}
		}

		public ObservableCollection<TripDisplayEntry> LocationItems
		{
			get => Get(() => LocationItems, new ObservableCollection<TripDisplayEntry>());
			set => Set(() => LocationItems, value);
		}

		public async Task DoShow ( SHOW_STATE show, bool resetItemCount)
		{
			// LOCATION shows the trip count, ITEMS hides it, and every other state keeps the
			// previous value.
			ShowTripCount = show switch
			{
				SHOW_STATE.LOCATION => true,
				SHOW_STATE.ITEMS => false,
				_ => ShowTripCount
			} ;
			await Show(show, resetItemCount);
		}

		public TripDisplayEntry SelectedDisplayEntry
		{
			get => Get(() => SelectedDisplayEntry, new TripDisplayEntry());
			set => Set(() => SelectedDisplayEntry, value);
		}

		public List<string> TripIdFilter
		{
			get => Get(() => TripIdFilter, new List<string>());
			set => Set(() => TripIdFilter, value);
		}

		public ObservableCollection<TripDisplayEntry> TripDisplayEntries
		{
			get => Get(() => TripDisplayEntries, (ObservableCollection<TripDisplayEntry>)null);
			set => Set(() => TripDisplayEntries, value);
		}

		[DependsUpon(nameof(TripDisplayEntries))]
		public void WhenTripDisplayEntriesChange()
		{
			// The filter keeps the entries' order, so three entries give three ids.
			TripIdFilter = TripDisplayEntries.Select(E => E.TripId).ToList();
		}
	}
}
