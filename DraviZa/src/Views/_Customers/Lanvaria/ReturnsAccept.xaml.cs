/*
 * Hosts a returns-acceptance screen whose view model comes from the XAML root's binding context;
 * the view forwards the model's back, futile and accept callbacks to public action fields and
 * wires item resets to a confirmation alert.
 */
using Globals;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DraviZa.Views._Customers.Lanvaria
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReturnsAccept : ContentView
    {
        readonly ReturnsAcceptViewModel Model;

        public int TotalScanned
        {
            get => Model.TotalScanned;
            set => Model.TotalScanned = value;
        }

        /// <summary>
        /// Write-only: marks every entry DontHide before handing the collection to the model.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<LanvariaTripItemsDisplayEntry> Items { set { foreach (var item in value) item.DontHide = true; Model.Items = value; } }

        public ReturnsAccept()
        {
            InitializeComponent();

            // InitializeComponent must run first, since Root's binding context is set by the XAML.
            Model = Root.BindingContext as ReturnsAcceptViewModel;

            // These lambdas read the fields when invoked, so hosts may assign handlers after
            // construction.
            Model.OnFutile = () => OnFutile?.Invoke();
            Model.OnAccept = () => OnAccept?.Invoke();
            Model.OnBack = () => OnBack?.Invoke();

            Model.OnResetItem = async ()
                => await MainPage.Instance.DisplayAlert(Globals.Resources.GetStringResource("Confirm"), Globals.Resources.GetStringResource("LanvariaResetScan"),
                    Globals.Resources.GetStringResource("Ok"),
                    Globals.Resources.GetStringResource("Cancel")
                    );
        }

        public System.Action OnBack, OnFutile, OnAccept;


        void Cell_OnTapped(object sender, System.EventArgs e)
        {
            // Tapped resets go through Keyboard.DoubleTap rather than calling the model directly.
            Globals.Keyboard.DoubleTap(()
                =>
            {
                Model.Execute_ResetItem();
            });
        }
    }
}
