// Replacement of the SignaturePad.Forms package's SignaturePadView: it keeps the strokes drawn on
// it (by the device's screen) and gives them as points, with an empty point between strokes.
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace SignaturePad.Forms
{
    public class SignaturePadView : View
    {
        public static readonly BindableProperty StrokeWidthProperty = BindableProperty.Create(nameof(StrokeWidth), typeof(float), typeof(SignaturePadView), 2f);
        public static readonly BindableProperty StrokeColorProperty = BindableProperty.Create(nameof(StrokeColor), typeof(Color), typeof(SignaturePadView), Color.Black);
        public static readonly BindableProperty CaptionTextProperty = BindableProperty.Create(nameof(CaptionText), typeof(string), typeof(SignaturePadView), "");
        public static readonly BindableProperty CaptionFontSizeProperty = BindableProperty.Create(nameof(CaptionFontSize), typeof(double), typeof(SignaturePadView), 12d);

        public float StrokeWidth { get => (float)GetValue(StrokeWidthProperty); set => SetValue(StrokeWidthProperty, value); }
        public Color StrokeColor { get => (Color)GetValue(StrokeColorProperty); set => SetValue(StrokeColorProperty, value); }
        public string CaptionText { get => (string)GetValue(CaptionTextProperty); set => SetValue(CaptionTextProperty, value); }
        public double CaptionFontSize { get => (double)GetValue(CaptionFontSizeProperty); set => SetValue(CaptionFontSizeProperty, value); }

        private readonly List<Point[]> DrawnStrokes = new List<Point[]>();

        public IEnumerable<IEnumerable<Point>> Strokes
        {
            get => DrawnStrokes;
            set
            {
                DrawnStrokes.Clear();
                DrawnStrokes.AddRange(value.Select(s => s.ToArray()));
                OnPropertyChanged();
            }
        }

        public IEnumerable<Point> Points => DrawnStrokes.SelectMany((s, i) => i == 0 ? s : s.Prepend(new Point()));

        public bool IsBlank => DrawnStrokes.Count == 0;

        public void Clear() => Strokes = new Point[0][];
    }
}
