// Stand-in for the Dynamsoft Barcode Reader's Java library (com.dynamsoft.dbr), which cannot be
// had: only the members the camera scanner calls. Its licence check is a licence server that
// always refuses, so no licence key is ever accepted.
namespace AndroidHost.Dynamsoft
{
	public class BarcodeReader
	{
		public BarcodeReader()
		{
		}

		public BarcodeReader(string license)
		{
			initLicense(license);
		}

		public void initLicense(string license) => throw new Java.Lang.Exception("The license server refused the license.");
	}
}
