using System;
using System.Globalization;
using Xamarin.Forms;

namespace DraviZa.Views.Convertors
{
    /// <summary>
    /// The header takes the debug colour while signed in to a test server.
    /// </summary>
    public class DebugBackgroundColorConvertor : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value is true ? Application.Current.Resources["DebugBackgroundColor"] : Color.Transparent;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
