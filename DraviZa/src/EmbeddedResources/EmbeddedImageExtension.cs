using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EmbeddedResources
{
    /// <summary>
    /// An image embedded in the app's assembly, by its resource id.
    /// </summary>
    public class EmbeddedImageExtension : IMarkupExtension
    {
        public string ResourceId { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider) => ImageSource.FromResource(ResourceId, typeof(EmbeddedImageExtension).Assembly);
    }
}
