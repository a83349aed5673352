using System;
using System.Globalization;
using Xamarin.Forms;

namespace DraviZa.Views.Convertors
{
    /// <summary>
    /// A bool as one of two of the app's colours (or values): the first for true.
    /// </summary>
    public abstract class BoolConvertor : IValueConverter
    {
        private readonly object WhenTrue, WhenFalse;

        protected BoolConvertor(object whenTrue, object whenFalse)
        {
            WhenTrue = whenTrue;
            WhenFalse = whenFalse;
        }

        private static object Value(object v) => v is string Key ? Application.Current.Resources.TryGetValue(Key, out var Resource) ? Resource : Color.Default : v;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => Value(value is true ? WhenTrue : WhenFalse);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    /// <summary>
    /// The header takes the debug colour while signed in to a test server.
    /// </summary>
    public class DebugBackgroundColorConvertor : BoolConvertor
    {
        public DebugBackgroundColorConvertor() : base("DebugBackgroundColor", Color.Transparent) { }
    }

    public class BoolReadColorConvertor : BoolConvertor
    {
        public BoolReadColorConvertor() : base("ReadColor", "UnReadColor") { }
    }

    public class BoolReadTextColorConvertor : BoolConvertor
    {
        public BoolReadTextColorConvertor() : base("ReadTextColor", "UnReadTextColor") { }
    }

    public class BoolToPickupDeliveryColorConvertor : BoolConvertor
    {
        public BoolToPickupDeliveryColorConvertor() : base("PickupColor", "DeliveryColor") { }
    }

    /// <summary>
    /// A visible row takes the height it needs, a hidden one none.
    /// </summary>
    public class BoolToRowVisibilityConvertor : BoolConvertor
    {
        public BoolToRowVisibilityConvertor() : base(GridLength.Auto, new GridLength(0)) { }
    }

    public class BoolToPiecesErrorTextConvertor : BoolConvertor
    {
        public BoolToPiecesErrorTextConvertor() : base("PiecesErrorTextColor", "PiecesNormalTextColor") { }
    }

    public class BoolToScannedPiecesErrorTextConvertor : BoolConvertor
    {
        public BoolToScannedPiecesErrorTextConvertor() : base("PiecesErrorTextColor", "ScannedPiecesNormalText") { }
    }

    public class BoolToErrorBackgroundConvertor : BoolConvertor
    {
        public BoolToErrorBackgroundConvertor() : base("ErrorBackground", Color.Transparent) { }
    }

    /// <summary>
    /// A hidden row takes no height; a visible one its own (-1).
    /// </summary>
    public class VisibilityToHideRowConvertor : BoolConvertor
    {
        public VisibilityToHideRowConvertor() : base(-1d, 0d) { }
    }
}
