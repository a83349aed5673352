/*
 * Holds a reason and a delete flag for a dialog, derives Ok's enablement and the delete default
 * from the reason, and passes both to host-assigned callbacks. WhenReasonChanges is marked as
 * depending on Reason, and EnableOk drives CanExecute_Ok.
 */
using System;
using System.Windows.Input;
using Utils;
using static ViewModelsBase.AViewModelBase;
using XamarinViewModelBase = XamlViewModel.Xamarin.ViewModelBase;


namespace DraviZa.Views._Customers.Lanvaria
{
  public class FutileReasonsViewModel : XamarinViewModelBase
  {
    public delegate void OkEvent(
      string reason,  // REQUIRED. Explaination
      bool delete);   // OPTIONAL. 'true' if 'unstocked' items have to be deleted 

    public bool EnableOk {
      get => Get<bool>(() => EnableOk, false);
      set => Set(() => EnableOk, value);
    }

    public string Reason {
      get => Get<string>(() => Reason, "");
      set => Set(() => Reason, value);
    }

    public bool DeleteItems {
      get => Get<bool>(() => DeleteItems, false);
      set => Set(() => DeleteItems, value);
    }

    [DependsUpon(nameof(Reason))]
    public void WhenReasonChanges() {
      var r = Reason;
      // An empty reason disables Ok and leaves DeleteItems at its previous value, because the
      // switch below runs only for a non-empty reason.
      var b = EnableOk = r.IsNotNullOrEmpty();
      if (b) {
        // Matching uses the trimmed text, so " Open Stock " gives true, while "Other" and any
        // unlisted reason give false.
        DeleteItems = r.Trim() switch {
          "Stock Not Ready" => false,
          
          "Other" => false, 
          
          "Stock Not Identical To Return" => true,
          
          "No Stock To Collect" => true,
          
          "Australian Stock" => true,
          
          "Open Stock" => true,
          
          _ => false,
        };
      }
    }

    #region FORM EVENT LISTENERS

    public Action OnCancel;
    public OkEvent OnOk;

    #endregion

    #region COMMANDS

    #region COMMAND PROPERTIES

    public ICommand Ok => Commands["Ok"];
    
    #endregion
    #region COMMAND EXECUTORS

    public bool CanExecute_Ok() => EnableOk;

    /// <summary>
    /// OnOk must be assigned before Ok runs, and it receives the trimmed reason.
    /// </summary>
    public void Execute_Ok() => OnOk.Invoke(Reason.Trim(), DeleteItems);


    public ICommand Cancel => Commands["Cancel"];

    public void Execute_Cancel() => OnCancel.Invoke();


    #endregion
    #endregion
  }
}
