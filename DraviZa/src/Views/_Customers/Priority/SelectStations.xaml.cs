/*
 * Feeds the page's bindings into the view model. Each change to LocationName or LocationTripIds is
 * copied into the model at once, and the model's cancel runs the bound OnCancel command with this
 * view as its parameter. The model gets this view as its Owner.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DraviZa.Views._Customers.Priority
{
    /// <summary>
    /// The stations of the scanned location to choose from; OK gives the chosen stations' trip ids
    /// in SelectedTripIds.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectStations : ContentView
    {
        private readonly SelectStationsViewModel Model;

        public SelectStations()
        {
            InitializeComponent();

            // The model is the binding context of the Root element, not of this view.
            Model = (SelectStationsViewModel)Root.BindingContext;
            Model.Owner = this;
            // When no command is bound, cancelling does nothing.
            Model.OnCancel = () => OnCancel?.Execute(this);
        }

        /// <summary>
        /// A null name reaches the model as an empty string.
        /// </summary>
        public static readonly BindableProperty LocationNameProperty = BindableProperty.Create(nameof(LocationName), typeof(string), typeof(SelectStations), "",
            propertyChanged: (b, _, value) => ((SelectStations)b).Model.LocationName = value as string ?? "");

        public string LocationName
        {
            set => SetValue(LocationNameProperty, value);
            get => (string)GetValue(LocationNameProperty);
        }

        /// <summary>
        /// There is no default, so the property is null until it is bound, and a null list reaches
        /// the model as an empty list.
        /// </summary>
        public static readonly BindableProperty LocationTripIdsProperty = BindableProperty.Create(nameof(LocationTripIds), typeof(IList<string>), typeof(SelectStations),
            propertyChanged: (b, _, value) => ((SelectStations)b).Model.LocationTripIds = value as IList<string> ?? new List<string>());

        public IList<string> LocationTripIds
        {
            set => SetValue(LocationTripIdsProperty, value);
            get => (IList<string>)GetValue(LocationTripIdsProperty);
        }

        public static readonly BindableProperty OnCancelProperty = BindableProperty.Create(nameof(OnCancel), typeof(ICommand), typeof(SelectStations));

        public ICommand OnCancel
        {
            set => SetValue(OnCancelProperty, value);
            get => (ICommand)GetValue(OnCancelProperty);
        }

        /// <summary>
        /// Two-way, so a list set here is written back to the page's bound source.
        /// </summary>
        public static readonly BindableProperty SelectedTripIdsProperty = BindableProperty.Create(nameof(SelectedTripIds), typeof(List<string>), typeof(SelectStations), null, BindingMode.TwoWay);

        public List<string> SelectedTripIds
        {
            set => SetValue(SelectedTripIdsProperty, value);
            get => (List<string>)GetValue(SelectedTripIdsProperty);
        }
    }
}
