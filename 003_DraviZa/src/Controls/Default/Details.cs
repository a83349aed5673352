using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using DraviZa.Controls.Delivery;
using DraviZa.Views.BaseViewModels;
using Utils;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DraviZa.Views;
using XamlViewModel.Xamarin;

namespace DraviZa.Controls.Default
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class Details : ContentView
	{
		private readonly DetailsViewModel Model;

		public Details()
		{
			InitializeComponent();

			// The current layout direction is captured here and not used again in this
			// constructor.
			var saveOrientation = Globals.Orientation.LayoutDirection;

			var sig = new Signature();
			SignatureView.Content = sig;

			// The view model comes from the XAML root's binding context, so InitializeComponent
			// must run first or Root is null.
			var viewModel = (DetailsViewModel)Root.BindingContext;
			Model = viewModel;
			viewModel.Owner = this;

			Disclaimer.OnCancelButtonClick = () =>
			{
				Model.ShowDisclaimer = false;
			};

			Disclaimer.OnOkButtonClick = () =>
			{
				Model.ShowDisclaimer = false;
			};

			viewModel.OnShowMapOrPhone = async () =>
			{
				await this.RaiseAndFade(DetailsView, MapOrPhone);
			};

			viewModel.OnShowDisclaimer = async () =>
			{
				await this.RaiseAndFade(DetailsView, Disclaimer);
			};


			// Called with true when the signature view opens and false when it closes; the
			// constructor calls it with false once so the control starts with both address panels
			// hidden.
			viewModel.OnShowSignature = signatureViewVisible =>
			{
				if (signatureViewVisible)
				{
					// The waybill doubles as the tappable link on the signature pad; tapping it
					// opens the load view for that waybill and closes the signed view.
					var waybill = viewModel.WaybillId.Trip.WayBill;
					sig.TripId.Text = waybill;
					sig.TripId.TextDecorations = TextDecorations.Underline;
					sig.TripId.TextColor = Color.Blue;
					var cm = new ClickableLabelModel(sig.TripId, () =>
					{
						((MainPage)Xamarin.Forms.Application.Current.MainPage).ShowLoadView?.Invoke(sig.TripId.Text);
						viewModel.SignedOrDamaged = true;
						viewModel.ShowSignedView = false;
					});

					// Any stroke left from an earlier shipment is cleared before the pad is shown
					// again.
					viewModel.SignatureClear?.Invoke();

					DetailsView.IsVisible = false;
					Span span;
					string title;
					Details.PickupDeliveryDetails[] titles;
					if (viewModel.EnablePickupDelivery)
					{
						// With both stages enabled, the title follows what the trip holds: only
						// pickups, only deliveries, or both.
						title = viewModel.IsEntirelyPickUp ? "Picked-up" : viewModel.IsEntirelyDelivery ? "Delivered" : "Pick-Up / Delivered";
						titles = new[] {
							new Details.PickupDeliveryDetails() {
								Title = "Pick-up From   :",
								Values = viewModel.Trip?.PickupAdresses,
								ContactName = viewModel.Trip?.Trip.PickupContactName,
								ContactPhone = viewModel.Trip?.Trip.PickupContactPhone,
								CompanyName = viewModel.Trip?.Trip.PickupCompAny,

							},
							new Details.PickupDeliveryDetails() {

								Title = "Delivery To   :",
								Values = viewModel.Trip?.DeliveryAdresses,
								ContactName = viewModel.Trip?.Trip.DeliveryContactName,
								ContactPhone = viewModel.Trip?.Trip.DeliveryContactPhone,
								CompanyName = viewModel.Trip?.Trip.DeliveryCompAny,
							},
						};


						span = new Span { Text = $"Confirm {title}: {waybill}" };
						viewModel.ShowUnDeliverable = viewModel.ShowPickUp = true;

					}
					else
					{
						title = viewModel.EnablePickup ? "Picked-up" : "Delivered";

						if (viewModel.EnablePickup)
						{
							titles = new[] {new Details.PickupDeliveryDetails() {
							Title = "Pick-up From   :",
							Values = viewModel.Trip?.PickupAdresses,
							ContactName = viewModel.Trip?.Trip.PickupContactName,
							ContactPhone = viewModel.Trip?.Trip.PickupContactPhone,
							CompanyName = viewModel.Trip?.Trip.PickupCompAny,
						}};

							span = new Span { Text = $"Confirm {title}: {waybill}" };
							viewModel.ShowUnDeliverable = viewModel.ShowPickUp = true;
						}
						else
						{
							titles = new[] {new Details.PickupDeliveryDetails() {Title = "Delivery To   :",
								Values = viewModel.Trip?.DeliveryAdresses,
								ContactName = viewModel.Trip?.Trip.DeliveryContactName,
								ContactPhone = viewModel.Trip?.Trip.DeliveryContactPhone,
								CompanyName = viewModel.Trip?.Trip.DeliveryCompAny ,
							}};

							viewModel.ShowPickUp = false;
							viewModel.ShowUnDeliverable = true;



							span = new Span { Text = $"Confirm {title}: {waybill}" };
						}
					}

					// titles[0] is the pickup entry in both-stage and pickup-only mode, but the
					// delivery entry in delivery-only mode, so Pickups then shows delivery
					// details.
					var pickups = Pickups.FormattedText(titles[0]);

					// Deliveries is filled only when there are two entries, which happens only
					// when both stages are enabled.
					if (titles.Length > 1)
					{
						Deliveries.FormattedText(titles[1]);
					}

					// A panel becomes visible only when its entry has some content; closing the
					// signature view hides both again.
					if (titles.Length > 0 && !titles[0].IsEmpty)
					{
						Pickups.IsVisible = true;
					}
					if (titles.Length > 1 && !titles[1].IsEmpty)
					{
						Deliveries.IsVisible = true;
					}

					// The question uses the first entry with a title, so in both-stage mode it
					// always asks about the pick-up, whatever the waybill passed in.
					async Task<bool> AskQuestion(string shipment)
					{
						var titled = titles.FirstOrDefault(x => !string.IsNullOrEmpty(x.Title));

						return await ((MainPage)Xamarin.Forms.Application.Current.MainPage).DisplayAlert(
							$"Did you {titled?.Title ?? ""}",
							$"{span.Text}\nDo you really want to do this?",
							"Yes",
							"Not Yet");
					}

					// The pieces count is cleared every time the signature view opens, so a count
					// from the last shipment is never carried over.
					if (Pieces.Text != null)
					{
						Pieces.Text = null;
					}


					// The call-or-map choice is tied to the panel a tap came from: true opens the
					// pickup contact, false the delivery one.
					ClickableViewModel CreateClickableViewModel(StackLayout thisClickable, bool pickup)
					{
						return new ClickableViewModel(thisClickable,Description: (thisClickable == Pickups ? "Call or Map "+pickups : "Call or Map Delivery"),

							ApplyClick: model =>
							{
								viewModel.ShowMapOrPhone(pickup);
								model.IsHighlighted = false;
								DetailsView.IsVisible = true;
							});
					}

					var pickUpModel = CreateClickableViewModel(Pickups, true);
					var deliverModel = CreateClickableViewModel(Deliveries, false);

					// These replace the plain "Unable To" prompts set in the constructor, so once
					// the signature view has opened, both confirmations use the question built
					// above.
					viewModel.OnConfirmUndeliverable = async tripId =>
					{
						return await AskQuestion(tripId);
					};

					viewModel.OnConfirmUnPickupAble = async tripId =>
					{
						return await AskQuestion(tripId);
					};

				}
				else
				{
					// Clearing the gesture recognizers drops the tap handler added when the view
					// opened, so the next opening does not leave an old handler attached.
					sig.TripId.GestureRecognizers.Clear();
					sig.TripId.TextDecorations = TextDecorations.None;
					Pickups.IsVisible = Deliveries.IsVisible =
						viewModel.ShowPickUp = viewModel.ShowUnDeliverable = false;
					sig.TripId.Text = "";
				}
			};

			viewModel.OnClearSignature = () =>
			{
				sig.HandWritingTextBlock.Text = "";
				sig.HandWritingTextBlock.IsVisible = false;
			};

			// These are the prompts used until the signature view first opens; after that, the
			// handlers assigned when it opens replace them.
			viewModel.OnConfirmUndeliverable = async tripId => {
				return await MainPage.Instance.DisplayAlert(
					"Unable To Deliver",
					$"Cannot deliver shipment {tripId}?",
					"Yes",
					"Cancel");
			};

			viewModel.OnConfirmUnPickupAble = async tripId =>
			{
				return await MainPage.Instance.DisplayAlert(
                        "Unable To Pick-up",
                        $"Cannot pick-up shipment {tripId}?",
                        "Yes",
                        "Cancel");
			};

			viewModel.OnShowSignature(false);

			sig.OnOk = signature =>
			{
				Model.Signature = signature;
			};

			sig.OnCancel = () =>
			{
				// Cancelling stores an empty SignatureResult instead of null, so later code always
				// has a value to read.
				Model.Signature = new SignatureResult();
			};

			viewModel.OnGetImage = async () => await Picture.Get();
		}

		static void FocusEntry(Entry sender)
		{
			// The text is selected about 20 ms later, on the UI thread, so the selection is
			// applied after focus settles; selecting during the focus event itself may not hold.
			// An entry with null text would throw here.
			Tasks.RunVoid(20, () => ViewModelBase.Dispatcher(() =>
			{
				sender.CursorPosition = 0;
				sender.SelectionLength = sender.Text.Length;
			}));
		}

		void Pieces_OnFocused(object sender, FocusEventArgs e)
		{
			FocusEntry(Pieces);
		}

		void Weight_OnFocused(object sender, FocusEventArgs e)
		{
			FocusEntry(Weight);
		}

		void MapOrPhoneDoubleTap(object sender, EventArgs e)
		{
			if (sender is StackLayout clickable)
			{
				if (clickable == Pickups)
				{
					Model.ShowMapOrPhone(true);
				}
				else if (clickable == Deliveries)
				{
					Model.ShowMapOrPhone(false);
				}
			}
		}

		static void ApplicationPropertyChanged(BindableObject bindable, object oldValue, object newValue)
		{
			// The assigned view is hosted in ApplicationArea and stretched to fill it; a value
			// that is not a View is ignored.
			if (bindable is Details details && newValue is View details1)
			{
				var area = details.ApplicationArea;

				area.Content = details1;
				details1.HorizontalOptions = LayoutOptions.FillAndExpand;
				details1.VerticalOptions = LayoutOptions.FillAndExpand;

				area.ForceLayout();
			}
		}

		public View Application
		{
			get => (View)GetValue(ApplicationProperty);
			set => SetValue(ApplicationProperty, value);
		}

		public TripDisplayEntry SelectedItem
		{
			get => (TripDisplayEntry)GetValue(SelectedItemProperty);
			set => SetValue(SelectedItemProperty, value);
		}

		static void SelectItemPropertyChanged(BindableObject bindable, object oldValue, object newValue)
		{
			if (bindable is Details obj && newValue is TripDisplayEntry display)
			{
				obj.Model.Trip = display;
			}
		}

		public TripUpdate UpdateItem
		{
			get => (TripUpdate)GetValue(UpdateItemProperty);
			set => SetValue(UpdateItemProperty, value);
		}

		public bool EnablePickupDelivery
		{
			get => (bool)GetValue(EnablePickupDeliveryProperty);
			set => SetValue(EnablePickupDeliveryProperty, value);
		}

		static void EnablePickupDeliveryChanged(BindableObject bindable, object oldValue, object newValue)
		{
			if (bindable is Details obj && newValue is bool value)
			{
				obj.Model.EnablePickupDelivery = value;
			}
		}



		public bool EnablePickup
		{
			get => (bool)GetValue(EnablePickupProperty);
			set => SetValue(EnablePickupProperty, value);
		}

		static void EnablePickupChanged(BindableObject bindable, object oldValue, object newValue)
		{
			if (bindable is Details obj && newValue is bool value)
			{
				var model = obj.Model;
				model.EnablePickup = value;
				// Turning pickup off also hides the pickup company; turning it back on does not
				// restore it, so ShowPickupCompany must be set again.
				model.ShowPickupCompany = value && model.ShowPickupCompany;
			}
		}

		public bool EnableDelivery
		{
			get => (bool)GetValue(EnableDeliveryProperty);
			set => SetValue(EnableDeliveryProperty, value);
		}

		static void EnableDeliveryChanged(BindableObject bindable, object oldValue, object newValue)
		{
			if (bindable is Details obj && newValue is bool value)
			{
				var model = obj.Model;
				model.EnableDelivery = value;
				// Turning delivery off also hides the delivery company; turning it back on does
				// not restore it.
				model.ShowDeliveryCompany = value && model.ShowDeliveryCompany;
			}
		}


		public bool ShowUndeliverable
		{
			get => (bool)GetValue(ShowUndeliverableProperty);
			set => SetValue(ShowUndeliverableProperty, value);
		}

		static void ShowUndeliverableChanged(BindableObject bindable, object oldValue, object newValue)
		{
			if (bindable is Details obj && newValue is bool value)
			{
				obj.Model.AllowUndeliverable = value;
			}
		}

		public ICommand OnBackButton
		{
			get => (ICommand)GetValue(OnBackButtonProperty);
			set => SetValue(OnBackButtonProperty, value);
		}


		public void BackButton_OnClicked(object sender, EventArgs e)
		{
			var command = OnBackButton;

			// The command runs only when it is set and reports it can execute; this control is
			// passed as the parameter.
			if (command?.CanExecute(this) == true)
			{
				command.Execute(this);
			}
		}

		public ICommand OnFinalised
		{
			get => (ICommand)GetValue(OnFinalisedProperty);
			set => SetValue(OnFinalisedProperty, value);
		}

		public void Finalise()
		{
			if (OnFinalised?.CanExecute(this) == true)
			{
				OnFinalised.Execute(this);
			}
		}

		public bool ShowPickupCompany
		{
			get => (bool)GetValue(ShowPickupCompanyProperty);
			set => SetValue(ShowPickupCompanyProperty, value);
		}

		static void ShowPickupCompanyPropertyChanged(BindableObject bindable, object oldValue, object newValue)
		{
			if (bindable is Details obj && newValue is bool value)
			{
				var model = obj.Model;
				// The pickup company is shown only while pickup is enabled, whatever value is
				// bound.
				model.ShowPickupCompany = value && model.EnablePickup;
			}
		}



		public bool ShowDeliveryCompany
		{
			get => (bool)GetValue(ShowDeliveryCompanyProperty);
			set => SetValue(ShowDeliveryCompanyProperty, value);
		}

		static void SHowDeliveryCompanyPropertyChanged(BindableObject bindable, object oldValue, object newValue)
		{
			if (bindable is Details obj && newValue is bool value)
			{
				var model = obj.Model;
				// The delivery company is shown only while delivery is enabled.
				model.ShowDeliveryCompany = value && model.EnableDelivery;
			}
		}
	}
}
