/*
 * Kiosk screen view model that stores an orientation setting, defaulting to landscape, and copies
 * it into the shared Globals layout direction at startup and whenever it changes. Its Verify and
 * Claim commands run delegates assigned from outside, and Exit signs out through the main page
 * view model.
 */
using System;
using System.Windows.Input;

using Newtonsoft.Json;

using ViewModelsBase;
using CommandViewModel;

using System.Linq.Expressions;
using Globals;

namespace DraviZa.Views._Customers.Lanvaria.Kiosk
{
	public class KioskViewModel : XamlViewModel.Xamarin.ViewModelBase
	{
		protected override void OnInitialised ( )
		{
			base.OnInitialised ( );

			// Applies the current orientation once at startup, so the layout matches before any
			// change happens.
			Globals.Orientation.LayoutDirection = Orientation;
		}

		[SettingAttribute]
		public Globals.Orientation.ORIENTATION Orientation
			{
			get => Get ( ( ) => Orientation, Globals.Orientation.ORIENTATION.LANDSCAPE );
			set => Set ( ( ) => Orientation, value );
			}

		[DependsUpon ( nameof ( Orientation ) )]
		public void WhenOrientationChanges ( )
		{
			base.SaveSettings ( );

			Globals.Orientation.LayoutDirection = Orientation;
		}

		#region Verify
		public ICommand Verify => Commands [ nameof ( Verify ) ];
		public void Execute_Verify ( ) => RunVerify?.Invoke ( );
		/// <summary>
		/// Left null until assigned; while null, Execute_Verify does nothing.
		/// </summary>
		public System.Action RunVerify;
		#endregion
		#region Claim
		public ICommand Claim => Commands [ nameof ( Claim ) ];
		public void Execute_Claim ( ) => RunClaim?.Invoke ( );
		public System.Action RunClaim;
		#endregion
		#region Exit
		public ICommand Exit => Commands [ nameof ( Exit ) ];
		/// <summary>
		/// Does nothing when no main page view model instance exists.
		/// </summary>
		public void Execute_Exit ( ) => MainPageViewModel.Instance?.Execute_SignOut ( );
		#endregion
	}
}
