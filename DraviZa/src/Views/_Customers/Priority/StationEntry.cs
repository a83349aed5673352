/*
 * A bindable row for a station-picking list that holds a station name, its trip ids and an
 * all-entries flag, and passes each change of its checked state to a callback before it raises
 * PropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using BarcodeInterface;
using Globals;
using JetBrains.Annotations;


namespace DraviZa.Views._Customers.Priority
{
	public class StationEntry : INotifyPropertyChanged
	{
		string _Station = "";
		bool _IsChecked;
		readonly Action<StationEntry> CheckedCallback;
		readonly public bool IsAllElement;
		readonly public IList<string> TripIds;
		public readonly SelectStationsViewModel Owner;


		public bool IsChecked
		{
			get { return _IsChecked; }
			set
			{
				_IsChecked = value;
				// This runs on every set, even when the value is unchanged, and after the new
				// value is stored, so the callback already reads the new state.
				CheckedCallback.Invoke(this);
				OnPropertyChanged(nameof(IsChecked));
			}
		}

		public string Station
		{
			get { return _Station; }
			set
			{
				_Station = value;
				OnPropertyChanged(nameof(Station));
			}
		}


		public StationEntry(SelectStationsViewModel owner, string station, bool isAll,
			IList<string> tripIds, Action<StationEntry> checkedCallback)
		{
			Owner = owner;
			Station = station;
			IsAllElement = isAll;
			TripIds = tripIds;
			CheckedCallback = checkedCallback;
		}


		[NotifyPropertyChangedInvocator]
		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			// With no subscribers the event is null, and the null-conditional skips it.
			PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}


        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    }
}
