/*
 * Thin wrappers that show localized alerts on the current main page; each named dialog fixes its
 * own title key and buttons.
 */
using System.Threading.Tasks;
using Xamarin.Forms;
using static Globals.Resources;

namespace DraviZa.Dialogs
{
    /// <summary>
    /// Alerts on the app's page; a message that is a resource key shows the resource's text.
    /// </summary>
    internal static class Alert
    {
        /// <summary>
        /// The title, the message and both button captions all go through GetStringResource; the
        /// task gives true when Yes is chosen.
        /// </summary>
        internal static Task<bool> Ask(string titleKey, string message) => Application.Current.MainPage.DisplayAlert(GetStringResource(titleKey), GetStringResource(message), GetStringResource("Yes"), GetStringResource("No"));

        internal static Task Tell(string titleKey, string message) => Application.Current.MainPage.DisplayAlert(GetStringResource(titleKey), GetStringResource(message), GetStringResource("Ok"));
    }

    public static class ResetCountDialog
    {
        public static Task<bool> Execute() => Alert.Ask("Confirm", "ResetCountQuestion");
    }

    public static class CancelDialog
    {
        public static Task<bool> Execute() => Alert.Ask("Confirm", "CancelQuestion");
    }

    public static class ConfirmDialog
    {
        public static Task<bool> Execute(string message) => Alert.Ask("Confirm", message);
    }

    public static class ErrorDialog
    {
        /// <summary>
        /// isError picks only the title, Error when true and Warning when false; the single Ok
        /// button is the same either way.
        /// </summary>
        public static Task Execute(string message, bool isError) => Alert.Tell(isError ? "Error" : "Warning", message);
    }

    public static class WarningDialog
    {
        public static Task Execute(string message) => Alert.Tell("Warning", message);
    }
}
