using System;
using XamlViewModel.Xamarin;

namespace DraviZa.Views.BaseViewModels
{
    /// <summary>
    /// A view model that hears the result of each ping of the server.
    /// </summary>
    public abstract class PingViewModel : ViewModelBase
    {
        public event EventHandler<bool> OnPing
        {
            add => Globals.Service.OnPing += value;
            remove => Globals.Service.OnPing -= value;
        }
    }
}
