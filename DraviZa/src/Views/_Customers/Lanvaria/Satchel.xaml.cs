/*
 * Wraps a scanner control whose view model checks each scanned satchel value. The constructor
 * takes the view model from Root's binding context and routes its accept and cancel callbacks to
 * this view's own OnAccept and OnCancel fields. A rejected scan plays a sound, shows an error
 * dialog and then resumes scanning.
 */
using System;
using DraviZa.Controls;
using Utils;
using static ViewModelsBase.AViewModelBase;
using XamlViewModel.Xamarin;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DraviZa.Views._Customers.Lanvaria
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class Satchel : ContentView
	{
        public string SatchelId
        {
            get { return Model.Satchel; }
            set { Model.Satchel = value; }
        }

	    private readonly SatchelViewModel Model;
	    public SatchelViewModel.OnAcceptEvent OnAccept;
	    public Action OnCancel;

        public void Cancel()
        {
            Scanner.Scanning = false;
            Scanner.IsEnabled = false;
        }

        public void StartScanning()
        {
            Scanner.Scanning = true;
        }

        public Satchel()
        {
            InitializeComponent();

            // This has to come after InitializeComponent, because Root and its binding context
            // exist only once the XAML has loaded.
            Model = (SatchelViewModel) Root.BindingContext;
            
	        Model.OnBadSatchel = () => ViewModelBase.Dispatcher(async () =>
	        {
	            Globals.Sounds.PlayBadScanSound?.Invoke();
	            await DraviZa.Dialogs.ErrorDialog.Execute("LanvariaNotSatchel", true);
	            Scanner.Scanning = true;
	        });

	        // The lambdas read OnAccept and OnCancel when they are invoked, so a caller can assign
	        // those fields after construction.
	        Model.OnAccept = satchel => OnAccept?.Invoke(satchel);
	        Model.OnCancel = () => OnCancel?.Invoke();
        }
	}
}
