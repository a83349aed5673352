/*
 * Shows a disclaimer whose OK and Cancel buttons are reported to the host through two Action
 * fields. The control's constructor takes its view model from the XAML root's binding context and
 * hooks the view model's actions to its own, so a button command flows from the view model's
 * Execute method to the host's handler.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Globals;
using System.Windows.Input;
using CommandViewModel;
using System.Linq.Expressions;

namespace DraviZa.Controls.Disclaimer
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Disclaimer : ContentView
    {
        public System.Action OnOkButtonClick;
        public System.Action OnCancelButtonClick;

        public Disclaimer()
        {
            this.InitializeComponent();

            // Root exists only after InitializeComponent, and this cast throws if the binding
            // context is another type.
            DisclaimerViewModel viewModel = (DisclaimerViewModel)this.Root.BindingContext;

            // The null-conditional call makes a click a no-op when the host has not set a handler.
            viewModel.OnCancelButton = () =>
            {
                this.OnCancelButtonClick?.Invoke();
            };

            viewModel.OnOkButton = () =>
            {
                this.OnOkButtonClick?.Invoke();
            };
        }
    }

    class DisclaimerViewModel : XamlViewModel.Xamarin.ViewModelBase
    {
        public System.Action OnOkButton;
        public System.Action OnCancelButton;

        public string Disclaimer
        {
            // Reads as an empty string until a value is set.
            get { return Get(() => Disclaimer, ""); }
            set { Set(() => Disclaimer, value); }
        }

        public ICommand OkButtonClick
        {
            get
            {
                // The key matches the suffix of Execute_OkButtonClick and CanExecute_OkButtonClick
                // below.
                return this.Commands["OkButtonClick"];
            }
        }

        public ICommand CancelButtonClick
        {
            get
            {
                return this.Commands["CancelButtonClick"];
            }
        }

        protected override void OnInitialised()
        {
            base.OnInitialised();

            // The text is copied from preferences once, at initialisation.
            this.Disclaimer = Globals.Preferences.Disclaimer;
        }

        /// <summary>
        /// Both buttons are always enabled.
        /// </summary>
        public bool CanExecute_OkButtonClick() { return true; }
        public void Execute_OkButtonClick()
        {
            this.OnOkButton();
        }

        public bool CanExecute_CancelButtonClick() { return true; }
        public void Execute_CancelButtonClick()
        {
            this.OnCancelButton();
        }
    }
}
