/*
 * Connects the POP/POD panel's controls to its view model. The constructor takes the model from
 * the XAML root's binding context and gives it callbacks to show or hide the signature pad and the
 * disclaimer, to fetch a photo, and to write the finished Result into Values. The pad and the
 * disclaimer report back through the model. Setting IsPickup pushes the value into the model and
 * has it recompute its rules.
 */
using System;
using System.Windows.Input;
using DraviZa.Controls.Default;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DraviZa.Controls.PodAndSign
{
    /// <summary>
    /// The POP or POD name, the signature and the photo; Finalise hands them over in Values before
    /// OnFinalise runs.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PodAndSign : ContentView
    {
        public class Result
        {
            public SignatureResult Signature { get; set; }
            public string PopPod { get; set; } = "";
            public byte[] ImageBytes { get; set; } = Array.Empty<byte>();
            public string ImageExtension { get; set; } = "";
        }

        private readonly PodAndSignViewModel Model;

        public PodAndSign()
        {
            InitializeComponent();

            // Once InitializeComponent has run, Root's binding context must be a
            // PodAndSignViewModel, or this cast throws.
            Model = (PodAndSignViewModel)Root.BindingContext;
            Model.Owner = this;
            Model.SetResult = result => Values = result;
            Model.OnGetImage = async () => await Picture.Get();

            // The pad replaces the name and buttons while it is open; the disclaimer, when there
            // is one, lies over the pad until it is accepted.
            Model.OnShowSignature = show =>
            {
                // The pad is cleared only when it opens, so each signature starts on an empty pad;
                // closing it leaves the strokes until the next open.
                if (show)
                    SignatureView.Clear();
                PodView.IsVisible = !show;
                SignatureView.IsVisible = show;
            };
            Model.OnShowDisclaimer = show => Disclaimer.IsVisible = show;

            SignatureView.OnOk = signature => Model.Signature = signature;
            SignatureView.OnCancel = Model.OnSignatureCancel;

            Disclaimer.OnOkButtonClick = () => Disclaimer.IsVisible = false;
            // Declining the disclaimer closes it and also cancels the signature, taking the same
            // path as the pad's own cancel.
            Disclaimer.OnCancelButtonClick = () =>
            {
                Disclaimer.IsVisible = false;
                Model.OnSignatureCancel();
            };
        }

        /// <summary>
        /// Xamarin.Forms runs propertyChanged only when the new value differs from the old one, so
        /// assigning true while the default true is in place leaves the model untouched.
        /// </summary>
        public static readonly BindableProperty IsPickupProperty = BindableProperty.Create(nameof(IsPickup), typeof(bool), typeof(PodAndSign), true,
            propertyChanged: (b, _, value) =>
            {
                // The rules follow from IsPickup, which the view model does not watch.
                var Model = ((PodAndSign)b).Model;
                Model.IsPickup = (bool)value;
                Model.EnableEnabledPickupDelivery();
            });

        public bool IsPickup
        {
            set => SetValue(IsPickupProperty, value);
            get => (bool)GetValue(IsPickupProperty);
        }

        /// <summary>
        /// The binding is two-way by default, so the Result written through the model's SetResult
        /// flows back to whatever Values is bound to.
        /// </summary>
        public static readonly BindableProperty ValuesProperty = BindableProperty.Create(nameof(Values), typeof(Result), typeof(PodAndSign), null, BindingMode.TwoWay);

        public Result Values
        {
            set => SetValue(ValuesProperty, value);
            get => (Result)GetValue(ValuesProperty);
        }

        public static readonly BindableProperty OnCancelProperty = BindableProperty.Create(nameof(OnCancel), typeof(ICommand), typeof(PodAndSign));

        public ICommand OnCancel
        {
            set => SetValue(OnCancelProperty, value);
            get => (ICommand)GetValue(OnCancelProperty);
        }

        public static readonly BindableProperty OnFinaliseProperty = BindableProperty.Create(nameof(OnFinalise), typeof(ICommand), typeof(PodAndSign));

        public ICommand OnFinalise
        {
            set => SetValue(OnFinaliseProperty, value);
            get => (ICommand)GetValue(OnFinaliseProperty);
        }
    }
}
