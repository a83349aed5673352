/*
 * A pickup screen's view model. ProcessPickups loads the trip ids for the chosen location and
 * service level and lists them in order. Each scanned barcode either marks its matching entry
 * selected and moves it to the top, or adds an unknown entry. ClaimNow sends every selected trip
 * id in one request, then runs Back with confirmation skipped, which clears the list and calls
 * OnShowLocation. Callbacks such as OnNotCX, OnWarning and OnCancel let the view alert, scroll and
 * confirm.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using AzureRemoteService;
using JetBrains.Annotations;
using DraviZa.Modifications;
using static Globals.Priority;
using Pelrimex;
using Protocol.Data;
using Protocol.Data.Customers.Priority;
using Utils;
using XamlViewModel.Xamarin;

namespace DraviZa.Views._Customers.Priority {
	public static class PriorityExtensions {
		#region Public Static -- Methods

		/// <summary>
		/// True when the text holds any of + - ( ) anywhere; for example "CX-12" is true and "CX12"
		/// is false.
		/// </summary>
		public static bool IsPackageBarcode(this string str) => str.IndexOfAny(new char[] { '+', '-', '(', ')' }) != -1;

		#endregion
		}
	public class PickupByBarcodeViewModel : ViewModelBase {
		#region Public -- Events

		public Action OnNotCX;
		public Action OnNotPackage;
		public Action OnAlreadyScanned;
		public Action OnWarning;
		public Action<DisplayEntry> OnScrollIntoView;
		public Func<Task<bool>> OnCancel;
		public Action OnShowLocation;

		#endregion

		/// <summary>
		/// Scanning is turned off and the list cleared before the await, so old entries never mix
		/// with new ones. Only trips with status TripWillPickupSoon are requested, and scanning is
		/// turned back on only if at least one trip came back.
		/// </summary>
		public async Task ProcessPickups() {
			Scanning = false;
			DisplayEntries.Clear();

			var Trips = await Azure.Client.RequestGetTripIdsByStatusAndLocationAndServiceLevel(new StatusAndLocationAndServiceLevel(new List<STATUS>() { STATUS.TripWillPickupSoon }, PickupPharmacyLocation, PickupServiceLevel));

			// Sorts ascending; the list starts in trip id order until scans move
			// entries to the top. A failed request gives no list, and so no trips.
			var Ascending = Trips?.OrderBy(T => T).ToList() ?? new List<string>();

			if(Ascending.Count > 0) {
				foreach(string s in Ascending)
					DisplayEntries.Add(new DisplayEntry(s));
				Scanning = true;
				}
			}

		#region View-Model Fields

		public bool Scanning {
			get => Get(() => Scanning, false);
			set => Set(() => Scanning, value);
			}

		#endregion

		#region View-Model Properties

		public string Barcode {
			get => Get(() => Barcode, "");
			set => Set(() => Barcode, value);
			}

		[DependsUpon(nameof(Barcode))]
		public void WhenBarcodeChanges() {
			// Matching uses this trimmed copy; Barcode itself is emptied in the finally block.
			var B = Barcode.Trim();

			if(B.IsNotNullOrWhiteSpace()) {
				DisplayEntry EntryToScrollToo = null;
				try {
					if(B.StartsWith("CX")) {
						if(B.IsPackageBarcode()) {
							ObservableCollection<DisplayEntry> Entries = DisplayEntries;

							int I = Entries.Count;

							while(--I >= 0) {
								DisplayEntry Entry = Entries[I];
								if(Entry.TripId == B) {
									if(!Entry.Selected) {
										// Removing and reinserting at index 0 brings the scanned
										// trip to the top; the loop breaks at once because the
										// indices have shifted.
										Entries.RemoveAt(I);
										Entry.Selected = true;
										Entries.Insert(0, Entry);
										EnableClaimNow = true;
										EntryToScrollToo = Entry;
										break;
										}
									OnAlreadyScanned?.Invoke();
									break;
									}
								}
							if(I < 0) {
								// A barcode not in the loaded list is still added as selected, so
								// the claim includes it; Unknown lets the view mark it.
								Entries.Insert(0, EntryToScrollToo = new DisplayEntry(B) {
									Selected = true,
									Unknown = true
									});
								EnableClaimNow = true;
								OnWarning?.Invoke();
								}
							}
						else
							OnNotPackage?.Invoke();
						}
					else
						OnNotCX?.Invoke();
					}
				finally {
					// The field is emptied even if a callback throws. If this reset calls the
					// method again, the empty value fails the whitespace check and nothing
					// happens.
					Barcode = "";
					if(EntryToScrollToo != null) OnScrollIntoView?.Invoke(EntryToScrollToo);
					}
				}
			}

		/// <summary>
		/// Raises PropertyChanged for Selected and Unknown, so rows already shown can update;
		/// TripId does not notify.
		/// </summary>
		public class DisplayEntry : INotifyPropertyChanged {
			#region Public -- Properties

			public string TripId {
				get;
				set;
			}

			public bool Unknown {
				get => _Unknown;
				set {
					_Unknown = value;
					InvokeOnPropertyChanged(nameof(Unknown));
				}
			}

			public bool Selected {
				get => _Selected;
				set {
					_Selected = value;
					InvokeOnPropertyChanged(nameof(Selected));
				}
			}

			#endregion

			#region Internal Private -- Dependency-Properties

			private bool _Unknown;

			private bool _Selected;

			#endregion

			#region Private -- INPC Code
			[NotifyPropertyChangedInvocator]
			protected virtual void InvokeOnPropertyChanged([CallerMemberName] string propertyName = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
			#endregion

			#region Public -- Events

			public event PropertyChangedEventHandler PropertyChanged;

			#endregion

			#region Public -- Constructor

			public DisplayEntry(string tripId) => TripId = tripId;

			#endregion
			}

		public ObservableCollection<DisplayEntry> DisplayEntries {
			get => Get(() => DisplayEntries, new ObservableCollection<DisplayEntry>());
			set => Set(() => DisplayEntries, value);
			}

		public DisplayEntry SelectedItem {
			get => Get(() => SelectedItem, (DisplayEntry) null);
			set => Set(() => SelectedItem, value);
			}

		[DependsUpon100(nameof(SelectedItem))]
		public void WhenSelectedItemChanges() {
			// Clears any tapped row right away; entries are marked only through scanning, which
			// sets Selected.
			if(SelectedItem != null) SelectedItem = null;
			}

		public string PickupPharmacy {
			get => Get(() => PickupPharmacy, "");
			set => Set(() => PickupPharmacy, value);
			}

		public string PickupPharmacyLocation {
			get => Get(() => PickupPharmacyLocation, "");
			set => Set(() => PickupPharmacyLocation, value);
			}

		public string PickupPharmacyText {
			get => Get(() => PickupPharmacyText, "");
			set => Set(() => PickupPharmacyText, value);
			}

		/// <summary>
		/// Plain fields with no change notice; ProcessPickups reads the service level and ClaimNow
		/// reads both.
		/// </summary>
		public string PickupServiceLevel = "";
		public string PickupRoute = "";

		[DependsUpon(nameof(PickupPharmacy))]
		[DependsUpon(nameof(PickupPharmacyLocation))]
		public void WhenLocationChanges() => PickupPharmacyText = $"{PickupPharmacy} ({PickupPharmacyLocation})";

		#endregion

		#region Commands

		public ICommand Back => Commands[nameof(Back)];

		/// <summary>
		/// Set by ClaimNow so the Back that follows skips the OnCancel confirmation.
		/// </summary>
		bool IgnoreCancel;

		public async void Execute_Back() {
			Scanning = false;
			// Confirmation is asked only when something is selected and a handler is set.
			// IgnoreCancel skips it after a claim, and it is reset whether or not the user stays
			// on the screen; staying scans again.
			if(IgnoreCancel || DisplayEntries.All(entry => !entry.Selected) || OnCancel == null || await OnCancel.Invoke()) {
				// Leaving keeps PickupPharmacyLocation and PickupServiceLevel, and clears only the
				// scan results, the pharmacy and the route.
				DisplayEntries.Clear();
				EnableClaimNow = false;
				PickupPharmacy = "";
				PickupRoute = "";
				OnShowLocation?.Invoke();
				}
			else
				Scanning = true;
			IgnoreCancel = false;
			}

		public bool EnableClaimNow {
			get => Get(() => EnableClaimNow, false);
			set => Set(() => EnableClaimNow, value);
			}

		public ICommand ClaimNow => Commands[nameof(ClaimNow)];

		/// <summary>
		/// Turns true at the first scan that selects an entry and turns false only in Back.
		/// </summary>
		public bool CanExecute_ClaimNow() => EnableClaimNow;

		public async void Execute_ClaimNow() {
			// The account comes from the pharmacy name. Only selected entries are sent, including
			// unknown ones.
			await Azure.Client.RequestPickupByBarcode(new Protocol.Data.Customers.Priority.PickupByBarcode {
				Program = CurrentVersion.APP_VERSION,
				Driver = Users.UserName,
				AccountId = Location.GetAccountFromPharmacy(PickupPharmacy),
				Route = PickupRoute,
				ServiceLevel = PickupServiceLevel,
				TripIds = (from D in DisplayEntries where D.Selected select D.TripId).ToList(),
				}
			);
			IgnoreCancel = true;
			Execute_Back();
			}

		#endregion
		}
	}
