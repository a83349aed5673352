/*
 * A Xamarin.Forms view that relays its view model's OK and cancel callbacks to delegates assigned
 * by the host.
 */
namespace DraviZa.Views._Customers.Lanvaria
{
  using Xamarin.Forms;
  using Xamarin.Forms.Xaml;
  using static DraviZa.Views._Customers.Lanvaria.FutileReasonsViewModel;

  [XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class FutileReasons : ContentView
  {
    public System.Action OnCancel;
    public OkEvent OnOk;

    public FutileReasons()
    {
      InitializeComponent();
      if (Root.BindingContext is FutileReasonsViewModel vm) {
        // These lambdas read OnOk and OnCancel when invoked, so the host may assign them after
        // construction.
        vm.OnOk = (reason, delete) => OnOk?.Invoke(reason, delete);
        vm.OnCancel = () => OnCancel?.Invoke();
      } 
    }

  }
}
