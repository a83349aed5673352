using System;
using Android.Runtime;

namespace Com.Dynamsoft.Dbr
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.dynamsoft.dbr']/interface[@name='DBRServerLicenseVerificationListener']"
    [Register("com/dynamsoft/dbr/DBRServerLicenseVerificationListener", "", "Com.Dynamsoft.Dbr.IDBRServerLicenseVerificationListenerInvoker")]
    public interface IDBRServerLicenseVerificationListener : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/interface[@name='DBRServerLicenseVerificationListener']/method[@name='licenseVerificationCallback' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.Exception']]"
        [Register("licenseVerificationCallback", "(ZLjava/lang/Exception;)V", "GetLicenseVerificationCallback_ZLjava_lang_Exception_Handler:Com.Dynamsoft.Dbr.IDBRServerLicenseVerificationListenerInvoker, DBRAndroid")]
        void LicenseVerificationCallback(bool p0, global::Java.Lang.Exception p1);

    }
}
