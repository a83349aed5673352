using Xamarin.Forms;

namespace XamarinAndroidEntry
{
    /// <summary>
    /// An entry whose text can be padded inside its border.
    /// </summary>
    public class ExtendedEntry : Entry
    {
        public static readonly BindableProperty PaddingProperty = BindableProperty.Create(nameof(Padding), typeof(Thickness), typeof(ExtendedEntry), default(Thickness));

        public Thickness Padding
        {
            get => (Thickness)GetValue(PaddingProperty);
            set => SetValue(PaddingProperty, value);
        }
    }
}
