using System;
using System.Diagnostics;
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
	/// <summary>
	/// The Details view
	/// </summary>
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class Details : ContentView
	{
		private readonly DetailsViewModel Model;

		/// <summary>
		/// Resource keys of the captions, one per column of the details grid
		/// </summary>
		private static readonly string[] CaptionKeys =
		{
			"DetailsWeight", "DetailsPieces", "DetailsLength", "DetailsWidth", "DetailsHeight", "DetailsOriginal", "DetailsQH"
		};

		/// <summary>
		/// Binding paths of the values, one per column of the details grid
		/// </summary>
		private static readonly string[] ValuePaths =
		{
			"Weight", "Pieces", "Length", "Width", "Height", "Original", "QH"
		};

		/// <summary>
		/// Load the XAML
		/// </summary>
		public Details()
		{
			// Timing is written only to the debug output and does not change what the view shows.
			var sw = new Stopwatch();
			Debug.WriteLine($"{DateTime.Now:HH:mm:ss.fff} TIMIG Details Started");
			sw.Start();
			InitializeComponent();
			sw.Stop();
			Debug.WriteLine($"{DateTime.Now:HH:mm:ss.fff} TIMIG Details InitializeComponent {sw.ElapsedMilliseconds} ms");

			ItemsList.ItemTemplate = CreateItemTemplate();

			// The current layout direction is the one closing the signature view restores until
			// the view is first shown.
			SaveOrientation = Globals.Orientation.LayoutDirection;

			SignatureView.Content = Sig;

			// The view model comes from the XAML root's binding context, so InitializeComponent
			// must run first or Root is null.
			var viewModel = (DetailsViewModel)Root.BindingContext;
			Model = viewModel;
			viewModel.Owner = this;

			Disclaimer.OnCancelButtonClick = () =>
			{
				Model.ShowDisclaimer = false;
				Disclaimer_OnCloseClicked();
			};

			Disclaimer.OnOkButtonClick = () =>
			{
				Model.ShowDisclaimer = false;
				Disclaimer_OnAcceptClicked();
			};

			viewModel.OnShowMapOrPhone = async () =>
			{
				await this.RaiseAndFade(DetailsView, MapOrPhone);
			};

			viewModel.OnShowDisclaimer = async () =>
			{
				Model.ShowDisclaimer = true;
				await this.RaiseAndFade(DetailsView, Disclaimer);
			};


			// Called with true to open the signature view and false to close it; the constructor
			// calls it with false once so the control starts with the pad and both address panels
			// hidden.
			viewModel.OnShowSignature = signatureViewVisible =>
			{
				ShowSignature(signatureViewVisible);
				if (signatureViewVisible)
				{
					// The waybill doubles as the tappable link on the signature pad; tapping it
					// shows the waybill through the main page and closes the signed view.
					var waybill = viewModel.Trip.TripId;
					Sig.TripId.Text = waybill;
					Sig.TripId.TextDecorations = TextDecorations.Underline;
					Sig.TripId.TextColor = Color.Blue;
					new ClickableLabelModel(Sig.TripId, () =>
					{
						((MainPage)Xamarin.Forms.Application.Current.MainPage).ShowLoadView?.Invoke(Sig.TripId.Text);
						viewModel.SignedOrDamaged = true;
						viewModel.ShowSignedView = false;
					});

					// Any stroke left from an earlier shipment is cleared before the pad is shown
					// again.
					viewModel.OnClearSignature?.Invoke();

					DetailsView.IsVisible = false;
					Details.PickupDeliveryDetails[] titles;
					if (viewModel.EnablePickupDelivery)
					{
						titles = new[] {
							new Details.PickupDeliveryDetails() {
								Title = "Pick-up From   :",
								Values = viewModel.Trip?.PickupAdresses,
								ContactName = viewModel.Trip?.Trip.PickupContactName,
								ContactPhone = viewModel.Trip?.Trip.PickupContactPhone,
								CompanyName = viewModel.Trip?.Trip.PickupCompany,

							},
							new Details.PickupDeliveryDetails() {

								Title = "Delivery To   :",
								Values = viewModel.Trip?.DeliveryAdresses,
								ContactName = viewModel.Trip?.Trip.DeliveryContactName,
								ContactPhone = viewModel.Trip?.Trip.DeliveryContactPhone,
								CompanyName = viewModel.Trip?.Trip.DeliveryCompany,
							},
						};


						viewModel.ShowUnDeliverable = viewModel.ShowPickUp = true;

					}
					else
					{
						if (viewModel.EnablePickup)
						{
							titles = new[] {new Details.PickupDeliveryDetails() {
							Title = "Pick-up From   :",
							Values = viewModel.Trip?.PickupAdresses,
							ContactName = viewModel.Trip?.Trip.PickupContactName,
							ContactPhone = viewModel.Trip?.Trip.PickupContactPhone,
							CompanyName = viewModel.Trip?.Trip.PickupCompany,
						}};

							viewModel.ShowUnDeliverable = viewModel.ShowPickUp = true;
						}
						else
						{
							titles = new[] {new Details.PickupDeliveryDetails(), new Details.PickupDeliveryDetails() {Title = "Delivery To   :",
								Values = viewModel.Trip?.DeliveryAdresses,
								ContactName = viewModel.Trip?.Trip.DeliveryContactName,
								ContactPhone = viewModel.Trip?.Trip.DeliveryContactPhone,
								CompanyName = viewModel.Trip?.Trip.DeliveryCompany ,
							}};

							viewModel.ShowPickUp = false;
							viewModel.ShowUnDeliverable = true;
						}
					}

					// titles[0] is the pickup entry and titles[1] the delivery entry; in
					// delivery-only mode the pickup entry is left empty.
					var pickups = Pickups.FormattedText(titles[0]);

					// Deliveries is filled only when there are two entries, which happens when
					// both stages are enabled or only delivery is.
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

					// The question names what the driver is about to report and the shipment it
					// is for.
					async Task<bool> AskQuestion(string question, string shipment)
					{
						return await Xamarin.Forms.Application.Current.MainPage.DisplayAlert(
							question,
							$"Shipment {shipment}\nDo you really want to do this?",
							"Yes",
							"Not Yet");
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

					CreateClickableViewModel(Pickups, true);
					CreateClickableViewModel(Deliveries, false);

					// These replace the plain "Unable To" prompts set in the constructor, so once
					// the signature view has opened, both confirmations use the question built
					// above.
					viewModel.OnConfirmUndeliverable = async tripId =>
					{
						return await AskQuestion("Unable To Deliver", tripId);
					};

					viewModel.OnConfirmUnPickupAble = async tripId =>
					{
						return await AskQuestion("Unable To Pick-up", tripId);
					};

				}
				else
				{
					// Clearing the gesture recognizers drops the tap handler added when the view
					// opened, so the next opening does not leave an old handler attached.
					Sig.TripId.GestureRecognizers.Clear();
					Sig.TripId.TextDecorations = TextDecorations.None;
					Pickups.IsVisible = Deliveries.IsVisible =
						viewModel.ShowPickUp = viewModel.ShowUnDeliverable = false;
					Sig.TripId.Text = "";
				}
			};

			viewModel.OnClearSignature = () =>
			{
				ClearSignature();
				Sig.HandWritingTextBlock.Text = "";
				Sig.HandWritingTextBlock.IsVisible = false;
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

			Sig.OnOk = signature =>
			{
				Model.Signature = signature;
			};

			Sig.OnCancel = () =>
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
			Tasks.RunVoid(20, () => ViewModelBase.Dispatcher(() =>
			{
				sender.CursorPosition = 0;
				sender.SelectionLength = sender.Text?.Length ?? 0;
			}));
		}

		/// <summary>
		/// The template of one item: code and description, then captions and values in a grid
		/// </summary>
		internal static DataTemplate CreateItemTemplate()
		{
			// The factory runs for every cell the list creates, so each cell gets its own labels
			// and grid; nothing here may be shared between cells.
			return new DataTemplate(() =>
			{
				var codeLabel = new Label
				{
					FontSize = 15,
					BackgroundColor = Color.OrangeRed,
					Padding = new Thickness(3, 0, 3, 0),
					VerticalTextAlignment = TextAlignment.Center
				};
				codeLabel.SetBinding(Label.TextProperty, "ItemCode");

				var descriptionLabel = new Label
				{
					FontSize = 15,
					TextColor = Color.Yellow
				};
				descriptionLabel.SetBinding(Label.TextProperty, "Description");

				var titleRow = new StackLayout
				{
					Orientation = StackOrientation.Horizontal,
					Children = { codeLabel, descriptionLabel }
				};

				var grid = new Grid
				{
					VerticalOptions = LayoutOptions.StartAndExpand,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					Margin = new Thickness(0, 0, 5, 0)
				};
				// One star column per caption key, so CaptionKeys, ValuePaths and the column count
				// must stay the same length and order; a longer ValuePaths would place values in
				// columns that do not exist.
				foreach (var unused in CaptionKeys)
					grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
				grid.RowDefinitions.Add(new RowDefinition());
				grid.RowDefinitions.Add(new RowDefinition());

				// Row 0 holds the captions and row 1 the values, so caption and value of one field
				// share a column index.
				for (var column = 0; column < CaptionKeys.Length; column++)
				{
					var caption = new Label
					{
						TextColor = Color.Silver,
						FontSize = 12,
						HorizontalTextAlignment = TextAlignment.End
					};
					// A dynamic resource rather than a fixed string, so the caption follows a
					// later change of the resource dictionary, for example a switch of language,
					// without rebuilding the cell.
					caption.SetDynamicResource(Label.TextProperty, CaptionKeys[column]);
					grid.Children.Add(caption, column, 0);
				}

				// Looked up once per cell rather than once per value label, since the named size
				// is the same for all seven.
				var smallSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));
				for (var column = 0; column < ValuePaths.Length; column++)
				{
					var value = new Label
					{
						FontSize = smallSize,
						HorizontalTextAlignment = TextAlignment.End
					};
					// Paths are resolved against the row's binding context; a missing property
					// leaves the label empty instead of throwing.
					value.SetBinding(Label.TextProperty, ValuePaths[column]);
					grid.Children.Add(value, column, 1);
				}

				// A two-unit line closes each item and separates it from the next.
				var divider = new BoxView
				{
					BackgroundColor = Color.Silver,
					HeightRequest = 2,
					HorizontalOptions = LayoutOptions.FillAndExpand
				};

				return new ViewCell
				{
					View = new StackLayout
					{
						Orientation = StackOrientation.Vertical,
						VerticalOptions = LayoutOptions.StartAndExpand,
						HorizontalOptions = LayoutOptions.FillAndExpand,
						Children = { titleRow, grid, divider }
					}
				};
			});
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
			if (bindable is Details details && newValue is View application)
			{
				var area = details.ApplicationArea;

				area.Content = application;
				application.HorizontalOptions = LayoutOptions.FillAndExpand;
				application.VerticalOptions = LayoutOptions.FillAndExpand;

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
				// Turning pickup off also hides the pickup company; turning it back on shows it
				// again when ShowPickupCompany is set.
				model.ShowPickupCompany = value && obj.ShowPickupCompany;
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
				// Turning delivery off also hides the delivery company; turning it back on shows
				// it again when ShowDeliveryCompany is set.
				model.ShowDeliveryCompany = value && obj.ShowDeliveryCompany;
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


		public async void BackButton_OnClicked(object sender, EventArgs e)
		{
			// From the call-or-map view, Back returns to the view it was opened from.
			if (MapOrPhone.IsVisible)
			{
				await this.RaiseAndFade(MapOrPhone, Model.ShowSignedView ? SignatureView : DetailsView);
				return;
			}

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

		static void ShowDeliveryCompanyPropertyChanged(BindableObject bindable, object oldValue, object newValue)
		{
			if (bindable is Details obj && newValue is bool value)
			{
				var model = obj.Model;
				// The delivery company is shown only while delivery is enabled.
				model.ShowDeliveryCompany = value && model.EnableDelivery;
			}
		}

		/// <summary>
		/// The pickup or delivery side of a trip as the signature view shows it above the pad.
		/// </summary>
		public class PickupDeliveryDetails
		{
			public string Title { get; set; } = "";
			public string[] Values { get; set; }
			public string ContactName { get; set; }
			public string ContactPhone { get; set; }
			public string CompanyName { get; set; }

			/// <summary>
			/// The company, address lines, contact and phone that are not blank; the title is not
			/// one of them.
			/// </summary>
			public string[] Lines => new[] { CompanyName }.Concat(Values ?? new string[0]).Concat(new[] { ContactName, ContactPhone })
				.Where(line => !string.IsNullOrWhiteSpace(line)).ToArray();

			public bool IsEmpty => Lines.Length == 0;
		}
	}
}
