// Stand-in for Mono.Android's Android.Graphics.Bitmap, which the barcode reader's binding takes
// and returns.
namespace Android.Graphics
{
	public sealed class Bitmap : Java.Lang.Object
	{
	}
}
