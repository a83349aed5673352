using System;
using System.Diagnostics;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DraviZa.Controls.Default
{
    /// <summary>
    /// The Details view
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [XamlFilePath("Controls\\Details\\Details.xaml")]
    public partial class Details : ContentView
    {
        /// <summary>
        /// Resource keys of the captions, one per column of the details grid
        /// </summary>
        private static readonly string[] CaptionKeys =
        {
            "DetailsWeight", "DetailsPieces", "DetailsLength", "DetailsWidth", "DetailsHeight", "DetailsOriginal", "DetailsQH"
        };

        /// <summary>
        /// Binding paths of the values, one per column of the details grid
        /// </summary>
        private static readonly string[] ValuePaths =
        {
            "Weight", "Pieces", "Length", "Width", "Height", "Original", "QH"
        };

        /// <summary>
        /// Load the XAML
        /// </summary>
        public Details()
        {
            // Timing is written only to the debug output and does not change what the view shows.
            var sw = new Stopwatch();
            Debug.WriteLine($"{DateTime.Now:HH:mm:ss.fff} TIMIG Details Started");
            sw.Start();
            InitializeComponent();
            sw.Stop();
            Debug.WriteLine($"{DateTime.Now:HH:mm:ss.fff} TIMIG Details InitializeComponent {sw.ElapsedMilliseconds} ms");
        }

        /// <summary>
        /// The template of one item: code and description, then captions and values in a grid
        /// </summary>
        internal static DataTemplate CreateItemTemplate()
        {
            // The factory runs for every cell the list creates, so each cell gets its own labels
            // and grid; nothing here may be shared between cells.
            return new DataTemplate(() =>
            {
                var codeLabel = new Label
                {
                    FontSize = 15,
                    BackgroundColor = Color.OrangeRed,
                    Padding = new Thickness(3, 0, 3, 0),
                    VerticalTextAlignment = TextAlignment.Center
                };
                codeLabel.SetBinding(Label.TextProperty, "ItemCode");

                var descriptionLabel = new Label
                {
                    FontSize = 15,
                    TextColor = Color.Yellow
                };
                descriptionLabel.SetBinding(Label.TextProperty, "Description");

                var titleRow = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Children = { codeLabel, descriptionLabel }
                };

                var grid = new Grid
                {
                    VerticalOptions = LayoutOptions.StartAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Margin = new Thickness(0, 0, 5, 0)
                };
                // One star column per caption key, so CaptionKeys, ValuePaths and the column count
                // must stay the same length and order; a longer ValuePaths would place values in
                // columns that do not exist.
                foreach (var unused in CaptionKeys)
                    grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                grid.RowDefinitions.Add(new RowDefinition());
                grid.RowDefinitions.Add(new RowDefinition());

                // Row 0 holds the captions and row 1 the values, so caption and value of one field
                // share a column index.
                for (var column = 0; column < CaptionKeys.Length; column++)
                {
                    var caption = new Label
                    {
                        TextColor = Color.Silver,
                        FontSize = 12,
                        HorizontalTextAlignment = TextAlignment.End
                    };
                    // A dynamic resource rather than a fixed string, so the caption follows a
                    // later change of the resource dictionary, for example a switch of language,
                    // without rebuilding the cell.
                    caption.SetDynamicResource(Label.TextProperty, CaptionKeys[column]);
                    grid.Children.Add(caption, column, 0);
                }

                // Looked up once per cell rather than once per value label, since the named size
                // is the same for all seven.
                var smallSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));
                for (var column = 0; column < ValuePaths.Length; column++)
                {
                    var value = new Label
                    {
                        FontSize = smallSize,
                        HorizontalTextAlignment = TextAlignment.End
                    };
                    // Paths are resolved against the row's binding context; a missing property
                    // leaves the label empty instead of throwing.
                    value.SetBinding(Label.TextProperty, ValuePaths[column]);
                    grid.Children.Add(value, column, 1);
                }

                // A two-unit line closes each item and separates it from the next.
                var divider = new BoxView
                {
                    BackgroundColor = Color.Silver,
                    HeightRequest = 2,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };

                return new ViewCell
                {
                    View = new StackLayout
                    {
                        Orientation = StackOrientation.Vertical,
                        VerticalOptions = LayoutOptions.StartAndExpand,
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        Children = { titleRow, grid, divider }
                    }
                };
            });
        }
    }
}
