/*
 * Lets the user pick nursing stations of one location and turns that pick into a list of trip ids.
 * Setting LocationTripIds clears the owner's selection and rebuilds Stations from the ids that
 * parse as Cx barcodes: one entry per nursing station, plus an all-stations entry when there are
 * several. Entries are given CheckedCallback, which keeps the all entry and the single stations
 * exclusive and refreshes OkEnabled. OK writes the chosen ids to Owner.SelectedTripIds. Owner must
 * be set before LocationTripIds changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using static Globals.Priority.Location;
using static Globals.Priority.Location.Pharmacy;
using Protocol.Data.Customers.Priority;
using Utils;
using Xamarin.Forms;
using Globals;
using System.Windows.Input;
using static Utils.Strings;
using CommandViewModel;
using DraviZa.Views._Customers.Priority.Controls;

namespace DraviZa.Views._Customers.Priority {
   public class SelectStationsViewModel : XamlViewModel.Xamarin.ViewModelBase {
      /// <summary>
      /// Label text of the all entry. Execute_OkButtonClick also searches for it to recognise that
      /// entry.
      /// </summary>
      private const string ALL_STATIONS = "(All Stations)";
      public SelectStations Owner;

      /// <summary>
      /// Guards against re-entry, since the callback sets IsChecked on other entries.
      /// </summary>
      private bool InStationCheckedCallback = false;

      public Action OnCancel = null;

      public string LocationName {
         get { return Get(() => LocationName, ""); }
         set { Set(() => LocationName, value); }
      }

      public List<StationEntry> Stations {
         get { return Get(() => Stations, new List<StationEntry>()); }
         set { Set(() => Stations, value); }
      }
      public bool OkEnabled {
         get { return Get(() => OkEnabled, false); }
         set { Set(() => OkEnabled, value); }
      }

      /// <summary>
      /// Ids that are not Cx barcodes are dropped from the per-station entries, but the all entry
      /// receives the whole LocationTripIds. Stations are sorted by name, and the all entry shows
      /// the first station's destination. For example, stations B and A at destination 12 give "D12
      /// (All Stations)", "D12-A" and "D12-B".
      /// </summary>
      private void DoStations() {
         var S = LocationTripIds.Select(T => new { T, Split = T.SplitCxBarcode() })
            .Where(b => b.Split.IsCxBarcode)
            .GroupBy(b => b.Split.NursingStation, b => (b.Split.DestinationLocation, b.Split.NursingStation, TripId: b.T))
            .OrderBy(G => G.Key)
            .Select(G => new { G, Station = G.First() })
            .Select(b => (b.Station.DestinationLocation, b.Station.NursingStation,
               TripIds: b.G.Where(St => St.NursingStation == b.Station.NursingStation).Select(St => St.TripId).ToList()))
            .ToList();

         List<StationEntry> TheStations = new List<StationEntry>();
         int l = S.Count;
         if(l > 0) {
            if(l > 1) {
               TheStations.Add(new StationEntry(this, $"D{S[0].DestinationLocation}  {ALL_STATIONS}", true, LocationTripIds, CheckedCallback));
            }

            TheStations.AddRange(S.Select(S => new StationEntry(this, $"D{S.DestinationLocation}-{S.NursingStation}", false, S.TripIds, CheckedCallback)));
            // A lone station is checked at once, so OK can be used without a click.
            if(l == 1) TheStations[0].IsChecked = true;
         }
         Stations = TheStations;
         EnableOk();
      }

      internal void CheckedCallback(StationEntry sender) {
         if(!InStationCheckedCallback) {
            InStationCheckedCallback = true;
            try {
               var SL = sender.Owner.Stations;
               // Checking the all entry unchecks every station. Changing any station, or
               // unchecking the all entry, unchecks only the all entry.
               var AllChecked = sender.IsAllElement && sender.IsChecked;

               foreach(var S in SL) {
                  if(S != sender) {
                     if(AllChecked) S.IsChecked = false;
                     else if(S.IsAllElement) S.IsChecked = false;
                  }
               }
               EnableOk();
            } finally {
               InStationCheckedCallback = false;
            }
         }
      }

      public IList<string> LocationTripIds {
         get { return Get(() => LocationTripIds, new List<string>()); }
         set { Set(() => LocationTripIds, value); }
      }

      [DependsUpon(nameof(LocationTripIds))]
      public void WhenLocationTripIdsChange() {
         // Clears the owner's earlier selection before the list is rebuilt.
         Owner.SelectedTripIds = new List<string>();
         DoStations();
      }

      public ICommand CancelButtonClick {
         get { return Commands[nameof(CancelButtonClick)]; }
      }
      public void Execute_CancelButtonClick() {
         OnCancel?.Invoke();
      }
      private void EnableOk() => OkEnabled = Stations.Where(S => S.IsChecked).Any();

      public ICommand OkButtonClick {
         get { return Commands[nameof(OkButtonClick)]; }
      }
      public bool CanExecute_OkButtonClick() => OkEnabled;
      public void Execute_OkButtonClick() {
         List<string> SL;

         var SLs = Stations;
         if (SLs.Count > 0) {
            var S = SLs[0];
            // When the first entry is the checked all entry, the checked stations were already
            // cleared by CheckedCallback. The result is then the all entry's ids followed by those
            // of every unchecked station. Otherwise the result holds only the ids of the checked
            // entries.
            bool SelectUnchecked = S.Station.Contains(ALL_STATIONS) && S.IsChecked;
            SL = SLs.Where(S => SelectUnchecked ? !S.IsChecked || S.IsAllElement : S.IsChecked).SelectMany(s => s.TripIds).ToList();
         } else {
            SL = new List<string>();
         }
         Owner.SelectedTripIds = SL;
      }
   }

}
