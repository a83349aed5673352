/*
 * Declares the bindable properties of the Details control, through which a host supplies the trip
 * item, its update, back and finalise commands, and flags for pickup, delivery, undeliverable and
 * company display. It also switches between the details view and the disclaimer and signature
 * overlays. Closing the disclaimer animates back to the details view before telling the model
 * whether it was accepted. Showing the signature pad records the current orientation and forces
 * landscape, and hiding it puts the recorded orientation back.
 */
using DraviZa.Controls.MapPhone;
using DraviZa.Controls.Disclaimer;

using DraviZa.Views.BaseViewModels;
using Globals;
using System;
using System.Threading.Tasks;
using System.Windows.Input;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DraviZa.Controls.Default
   {
   public partial class Details
      {
      #region Bindable properties

      /// <summary>
      /// Changing Application, SelectedItem or any of the enable and show flags runs its named
      /// callback; UpdateItem, OnBackButton and OnFinalised have no change callback.
      /// </summary>
      public static readonly BindableProperty ApplicationProperty =
        BindableProperty.Create("Application", typeof(View), typeof(Details),
           null,
           propertyChanged: ApplicationPropertyChanged
           );

      /// <summary>
      /// TwoWay, so a selection changed by the control flows back to the bound source.
      /// </summary>
      public static readonly BindableProperty SelectedItemProperty =
      BindableProperty.Create("SelectedItem", typeof(TripDisplayEntry), typeof(Details),
         defaultBindingMode: BindingMode.TwoWay,
         propertyChanged: SelectItemPropertyChanged
         );

      public static readonly BindableProperty UpdateItemProperty =
      BindableProperty.Create("UpdateItem", typeof(TripUpdate), typeof(Details),
         defaultBindingMode: BindingMode.TwoWay
         );

      /// <summary>
      /// This flag defaults to false, while the other enable and show flags default to true.
      /// </summary>
      public static readonly BindableProperty EnablePickupDeliveryProperty =
         BindableProperty.Create("EnablePickupDelivery", typeof(bool), typeof(Details),
            default(bool), 
            propertyChanged: EnablePickupDeliveryChanged);

      public static readonly BindableProperty EnablePickupProperty =
         BindableProperty.Create("EnablePickup", typeof(bool), typeof(Details),
            true, 
            propertyChanged: EnablePickupChanged);

      public static readonly BindableProperty EnableDeliveryProperty =
         BindableProperty.Create("EnableDelivery", typeof(bool), typeof(Details),
            true,
            propertyChanged: EnableDeliveryChanged);

      public static readonly BindableProperty ShowUndeliverableProperty =
         BindableProperty.Create("ShowUndeliverable", typeof(bool), typeof(Details),
            true,
            propertyChanged: ShowUndeliverableChanged);

      /// <summary>
      /// Both commands are null until the host binds them.
      /// </summary>
      public static readonly BindableProperty OnBackButtonProperty =
         BindableProperty.Create("OnBackButton", typeof(ICommand), typeof(Details));


      public static readonly BindableProperty OnFinalisedProperty =
          BindableProperty.Create("OnFinalised", typeof(ICommand), typeof(Details));

      public static readonly BindableProperty ShowPickupCompanyProperty =
      BindableProperty.Create("ShowPickupCompany", typeof(bool), typeof(Details),
         defaultValue: true,
         defaultBindingMode: BindingMode.TwoWay,
         propertyChanged: ShowPickupCompanyPropertyChanged
         );

      public static readonly BindableProperty ShowDeliveryCompanyProperty =
        BindableProperty.Create("ShowDeliveryCompany", typeof(bool), typeof(Details),
           defaultValue: true,
           defaultBindingMode: BindingMode.TwoWay,
           propertyChanged: ShowDeliveryCompanyPropertyChanged
           );
      #endregion

   /// <summary>
   /// Holds the orientation that was in force before the signature pad forced landscape.
   /// </summary>
   private Globals.Orientation.ORIENTATION SaveOrientation { get; set; }

   Signature Sig = new Signature();

   /// <summary>
   /// The transition is awaited first, so the model hears the result only after the details view is
   /// back.
   /// </summary>
   async private Task CloseDisclaimer(bool ok)
      {
      await Extensions.RaiseAndFade(this, Disclaimer, DetailsView);
      Model.OnDisclaimer(ok);
      }

   /// <summary>
   /// Closing counts as declining the disclaimer, and accepting reports true.
   /// </summary>
   async private void Disclaimer_OnCloseClicked()
      {
      await CloseDisclaimer(false);
      }

   async private void Disclaimer_OnAcceptClicked()
      {
      await CloseDisclaimer(true);
      }

   async private void ShowSignature(bool show)
      {
      if (show)
         {
         // Saved before the switch so that hiding the pad can restore it.
         SaveOrientation = Globals.Orientation.LayoutDirection;
         Globals.Orientation.LayoutDirection = Globals.Orientation.ORIENTATION.LANDSCAPE;
         await Extensions.RaiseAndFade(this, DetailsView, SignatureView);
         }
      else
         {
         // Restores the orientation saved when the pad was shown; if the pad was never shown, this
         // restores the one saved by the constructor.
         Globals.Orientation.LayoutDirection = SaveOrientation;
         // Same transition as when showing, with the two views swapped.
         await Extensions.RaiseAndFade(this, SignatureView, DetailsView);
         }
      }

   private void ClearSignature()
      {
      // Sig is created with the control and kept, so each call clears the same instance rather
      // than replacing it.
      Sig.Clear();
      }
   }
}
