/*
 * Holds an encoded signature point string with its pixel width and height.
 */
namespace DraviZa.Controls.Default
{
    public class SignatureResult
    {
        public string Points = "";
        public int Height;
        public int Width;
    }
}
