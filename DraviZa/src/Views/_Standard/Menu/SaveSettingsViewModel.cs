/*
 * Holds the last-run program name as a setting and saves settings every time it changes.
 */
using XamlViewModel.Xamarin;

namespace DraviZa.Views._Standard.Menu
{
  public class SaveSettingsViewModel : ViewModelBase
  {
    [Setting]
    public string LastProgram
    {
      get => Get( value: "" );
      set => Set( value );
    }

    [DependsUpon( nameof(LastProgram) )]
    public void WhenSettingChanges()
    {
      SaveSettings();
    }
  }
}
