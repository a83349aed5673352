/*
 * Hosts a signature pad, hands the pad's points to the view model on request, and relays the view
 * model's OK and Cancel to this view's OnOk and OnCancel.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DraviZa.Controls.Default
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Signature : ContentView
    {
        public delegate void OnCancelEvent();
        public OnCancelEvent OnCancel;
        public delegate void OnOkEvent(SignatureResult signature);
        public OnOkEvent OnOk;
        public void Clear()
        {
            SignaturePad.Clear();
        }

        public Signature()
        {
            InitializeComponent();
            var vm = Root.BindingContext as SignatureViewModel;
            if (vm != null)
            {
                vm.OnGetPoints = () => SignaturePad.Points;
                // These lambdas read OnOk and OnCancel at call time, so handlers set after
                // construction are still reached.
                vm.OnOk = (s) => OnOk?.Invoke(s);
                vm.OnCancel = () => OnCancel?.Invoke();
            }
        }
    }
}
