/*
 * Validates a scanned satchel string and reports the outcome through delegates. When Satchel
 * changes, WhenSatchelChanges trims the value and skips empty input. A value starting with AUDR
 * goes to OnAccept, and anything else goes to OnBadSatchel. The Cancel command calls OnCancel.
 */
using System;
using System.Windows.Input;
using CommandViewModel;
using Utils;
using static ViewModelsBase.AViewModelBase;
using XamlViewModel.Xamarin;

namespace DraviZa.Views._Customers.Lanvaria
{
    public class SatchelViewModel : ViewModelBase
    {
        public Action OnBadSatchel;
        public OnAcceptEvent OnAccept;
        public Action OnCancel;

        public string Satchel 
        { 
            get => Get(() => Satchel, ""); 
            set => Set(() => Satchel, value); 
        }
        [DependsUpon250(nameof(Satchel))]
        public void WhenSatchelChanges()
        {
            var scan = Satchel.Trim();
            if (scan.IsNotNullOrEmpty())
            {
                // OnBadSatchel and OnAccept must be assigned before any nonblank value is set. The
                // Satchel view assigns them in its constructor.
                if (!scan.StartsWith("AUDR")) OnBadSatchel();
                else OnAccept(scan);
            }
        }

        public ICommand Cancel => Commands[nameof(Cancel)];
        public void Execute_Cancel()
        {
            OnCancel();
        }

        public delegate void OnAcceptEvent(string satchel);
    }
}
