/*
 * Collects proof of pickup or delivery for a job: a typed name, a drawn signature and a picture,
 * each required or not according to preference flags. OnInitialised copies those flags, and
 * EnableEnabledPickupDelivery then works out which buttons show and whether Finalise is enabled.
 * That recompute runs at start, after a picture is taken, and is marked to depend on the name and
 * the signature. The host assigns the callbacks that show the signature pad, the disclaimer and
 * the camera. Finalise and Cancel pass a Result to the owner's commands through DoExecute.
 */
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows.Input;
using DraviZa.Controls.Default;
using Globals;
using Utils;
using ViewModelsBase;
using XamlViewModel.Xamarin;

namespace DraviZa.Controls.PodAndSign
{
  public class PodAndSignViewModel : ViewModelBase
  {
    /// <summary>
    /// Called with true only when the disclaimer preference is on, just before the signature pad
    /// opens.
    /// </summary>
    public Action<bool> OnShowDisclaimer;
    public PodAndSign Owner;
    public string CompanyName
    {
      get => Get(() => CompanyName, "");
      set => Set(() => CompanyName, value);
    }

    public bool IsPickup
    {
      get => Get(() => IsPickup, true);
      set => Set(() => IsPickup, value);
    }

    /// <summary>
    /// Picture state from the last OnGetImage call. These are plain fields, so changing them does
    /// not trigger a recompute.
    /// </summary>
    private bool ImageOk = false;
    private string ImageExtension = "";
    private byte[] ImageBytes = Array.Empty<byte>();
    public Func<Task<(bool ok, string extension, byte[] bytes)>> OnGetImage;

    /// <summary>
    /// Copied once in OnInitialised; later changes to the preferences are not seen by this
    /// instance.
    /// </summary>
    private bool RequirePop;
    private bool RequirePopSignature;
    private bool RequirePopPicture;
    private bool RequirePod;
    private bool RequirePodSignature;
    private bool RequirePodPicture;
    private bool PopPodMustBeAlpha;
    private int PopPodMinLength;
    private bool HasDisclaimer;

    public bool FinaliseEnabled
    {
      get => Get(() => FinaliseEnabled, false);
      set => Set(() => FinaliseEnabled, value);
    }

    public string PopOrPod
    {
      get => Get(() => PopOrPod, "");
      set => Set(() => PopOrPod, value);
    }

    public bool ShowPictureButton
    {
      get => Get(() => ShowPictureButton, false);
      set => Set(() => ShowPictureButton, value);
    }

    public ICommand OnPictureClick => Commands["OnPictureClick"];

    public async void Execute_OnPictureClick()
    {
      // OnGetImage must be assigned before this runs. Its result replaces the previous picture
      // even when ok is false, and finalise is recomputed because ImageOk is not a tracked
      // property.
      var (ok, ext, bytes) = await OnGetImage();

      ImageOk = ok;
      ImageExtension = ext;
      ImageBytes = bytes;
      EnableEnabledPickupDelivery();
    }

    protected override void OnInitialised()
    {
      base.OnInitialised();
      HasDisclaimer = Globals.Preferences.HasDisclaimer;
      RequirePop = Globals.Preferences.RequirePop;
      RequirePopSignature = Globals.Preferences.RequirePopSignature;
      RequirePopPicture = Globals.Preferences.RequirePopPicture;
      RequirePod = Globals.Preferences.RequirePod;
      RequirePodSignature = Globals.Preferences.RequirePodSignature;
      RequirePodPicture = Globals.Preferences.RequirePodPicture;
      PopPodMustBeAlpha = Globals.Preferences.PopPodMustBeAlpha;
      PopPodMinLength = Globals.Preferences.PopPodMinLength;
      HasDisclaimer = Globals.Preferences.HasDisclaimer;
      EnableEnabledPickupDelivery();
    }


    public Action<bool> OnShowSignature;
    public Action<PodAndSign.Result> SetResult;

    /// <summary>
    /// Closing the pad without signing drops any signature and lets the user press Sign again.
    /// </summary>
    public void OnSignatureCancel()
    {
      Signature = null;
      OnShowSignature(false);
      SignButtonEnabled = true;
    }

    public SignatureResult Signature
    {
      get => Get(() => Signature, (SignatureResult)null);
      set => Set(() => Signature, value);
    }

    public bool ShowSignatureButton
    {
      get => Get(() => ShowSignatureButton, false);
      set => Set(() => ShowSignatureButton, value);
    }

    /// <summary>
    /// A new or cleared signature closes the pad and re-enables the Sign button.
    /// </summary>
    [DependsUpon(nameof(Signature))]
    public void WhenSignatureChanges()
    {
      OnShowSignature(false);
      SignButtonEnabled = true;
    }

    public bool SignButtonEnabled
    {
      get => Get(() => SignButtonEnabled, true);
      set => Set(() => SignButtonEnabled, value);
    }
    public ICommand OnSignButtonClick => Commands["OnSignButtonClick"];

    /// <summary>
    /// The Sign button stays disabled until the pad reports a signature or is cancelled.
    /// </summary>
    public void Execute_OnSignButtonClick()
    {
      if (HasDisclaimer)
        OnShowDisclaimer(true);
      SignButtonEnabled = false;
      OnShowSignature(true);
    }

    [DependsUpon250(nameof(PopOrPod))]
    [DependsUpon250(nameof(Signature))]
    public void EnableEnabledPickupDelivery()
    {
      // IsPickup selects the Pop rules; otherwise the Pod rules apply.
      bool thePickup = IsPickup;
      bool theDelivery = !thePickup;

      ShowSignatureButton = (RequirePopSignature && thePickup) || (RequirePodSignature && theDelivery);
      ShowPictureButton = (RequirePopPicture && thePickup) || (RequirePodPicture && theDelivery);

      string pp = PopOrPod;

      bool AlphaOk()
      {
        // For example, "J. Smith-Jones" passes, while "Jo--Ann", "O'Brien" and "Unit 4" fail.
        if (PopPodMustBeAlpha)
        {
          // With the alpha rule on, doubled spaces, dots and dashes reject the name anywhere.
          if (pp.IndexOf("  ", StringComparison.Ordinal) >= 0)
            return false;
          if (pp.IndexOf("..", StringComparison.Ordinal) >= 0)
            return false;
          if (pp.IndexOf("--", StringComparison.Ordinal) >= 0)
            return false;
          foreach (char c in pp)
          {
            if (c >= 'a' && c <= 'z')
              continue;
            if (c >= 'A' && c <= 'Z')
              continue;
            switch (c)
            {
              case ' ' :
                continue;
              case '-' :
                continue;
              case '.' :
                continue;
            }

            return false;
          }
        }

        return true;
      }

      // With PopPodMinLength 3, "Al" fails even when it passes the alpha rule.
      bool popPodOk= pp.IsNotNullOrWhiteSpace() && pp.Length >= PopPodMinLength && AlphaOk();

      // A signature of one or two points, such as a tap, does not count.
      bool signatureOk = Signature != null && Signature.Points.Length > 2;

      if (thePickup)
      {
        // Each part is true when its requirement is off or is met. The picture part reduces to
        // ImageOk when a picture is required. For example, with name and picture required and
        // signature not required, both popPodOk and ImageOk must hold.
        FinaliseEnabled =
          (!RequirePop || (RequirePop && popPodOk)) &&
          (!RequirePopSignature || (RequirePopSignature && signatureOk)) &&
          (RequirePopPicture?(RequirePopPicture ? ImageOk : false):true);
      }
      else
      {
        FinaliseEnabled =
          (!RequirePod || (RequirePod && popPodOk)) &&
          (!RequirePodSignature || (RequirePodSignature && signatureOk)) &&
          (RequirePodPicture?(RequirePodPicture ? ImageOk : false):true);
      }
    }

    /// <summary>
    /// The result is handed over before the owner's command runs so the command can read it; the
    /// command is skipped when CanExecute is false. When the command throws, the error is shown
    /// and the name, signature and picture stay for another try.
    /// </summary>
    private void DoExecute(ICommand command, PodAndSign.Result result)
    {
      // Only a thrown exception sets this. A null command or a false CanExecute still leads to
      // clearing.
      bool failed = false;
      try
        {
          if (command != null && command.CanExecute(this))
          {
            SetResult(result);
            command.Execute(this);
          }
        }

        catch (Exception e)
        {
          failed = true;
          // The dialog task is not awaited, so the finally block runs at once.
          _ = Dialogs.ErrorDialog.Execute(e.Message, true);
        }

        finally
        {
          if (!failed)
          {
            // Clearing the inputs readies the control for the next job after a finalise or a
            // cancel.
            Signature = null;
            PopOrPod = "";
            ImageOk = false;
            ImageExtension = "";
            ImageBytes = Array.Empty<byte>();
          }
        }
    }

    public ICommand OnFinaliseButtonClick => Commands["OnFinaliseButtonClick"];

    /// <summary>
    /// Mirrors FinaliseEnabled, so the button follows the last recompute.
    /// </summary>
    public bool CanExecute_OnFinaliseButtonClick() => FinaliseEnabled;

    public void Execute_OnFinaliseButtonClick()
    {
      // Takes a snapshot of the current inputs before DoExecute clears them.
      DoExecute(Owner.OnFinalise, new PodAndSign.Result {Signature = Signature, PopPod = PopOrPod, ImageBytes = ImageBytes, ImageExtension = ImageExtension});
    }

    public ICommand OnCancelButtonClick => Commands["OnCancelButtonClick"];

    public void Execute_OnCancelButtonClick()
    {
      // Cancel sends an empty Result, but a successful cancel still clears the entered inputs.
      DoExecute(Owner.OnCancel, new PodAndSign.Result());
    }
  }
}
