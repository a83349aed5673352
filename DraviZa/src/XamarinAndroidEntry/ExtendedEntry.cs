using Xamarin.Forms;

namespace XamarinAndroidEntry
{
    /// <summary>
    /// Shows or hides the soft keyboard for one entry; the platform's renderer is the handler.
    /// </summary>
    public interface IVirtualKeyboard
    {
        void ShowKeyboard();
        void HideKeyboard();
    }

    /// <summary>
    /// An entry with padding, font, alignment and placeholder colour of its own, whose soft keyboard
    /// can stay hidden when it takes the focus.
    /// </summary>
    public class ExtendedEntry : Entry
    {
        public static readonly BindableProperty PaddingProperty = BindableProperty.Create(nameof(Padding), typeof(Thickness), typeof(ExtendedEntry), default(Thickness));
        public static readonly BindableProperty FontProperty = BindableProperty.Create(nameof(Font), typeof(Font), typeof(ExtendedEntry), Font.Default);
        public static readonly BindableProperty XAlignProperty = BindableProperty.Create(nameof(XAlign), typeof(TextAlignment), typeof(ExtendedEntry), TextAlignment.Start);
        public static readonly BindableProperty PlaceholderTextColorProperty = BindableProperty.Create(nameof(PlaceholderTextColor), typeof(Color), typeof(ExtendedEntry), Color.Default);

        public Thickness Padding
        {
            get => (Thickness)GetValue(PaddingProperty);
            set => SetValue(PaddingProperty, value);
        }

        public Font Font
        {
            get => (Font)GetValue(FontProperty);
            set => SetValue(FontProperty, value);
        }

        public TextAlignment XAlign
        {
            get => (TextAlignment)GetValue(XAlignProperty);
            set => SetValue(XAlignProperty, value);
        }

        public Color PlaceholderTextColor
        {
            get => (Color)GetValue(PlaceholderTextColorProperty);
            set => SetValue(PlaceholderTextColorProperty, value);
        }

        public bool ShowVirtualKeyboardOnFocus { get; set; } = true;

        public IVirtualKeyboard VirtualKeyboardHandler { get; set; }
    }
}
