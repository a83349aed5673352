using System;
using Android.Runtime;

namespace Com.Dynamsoft.Dbr
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.dynamsoft.dbr']/interface[@name='DBRLTSLicenseVerificationListener']"
    [Obsolete("This class is obsoleted in this android platform")]
    [Register("com/dynamsoft/dbr/DBRLTSLicenseVerificationListener", "", "Com.Dynamsoft.Dbr.IDBRLTSLicenseVerificationListenerInvoker")]
    public interface IDBRLTSLicenseVerificationListener : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/interface[@name='DBRLTSLicenseVerificationListener']/method[@name='LTSLicenseVerificationCallback' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.Exception']]"
        [Register("LTSLicenseVerificationCallback", "(ZLjava/lang/Exception;)V", "GetLTSLicenseVerificationCallback_ZLjava_lang_Exception_Handler:Com.Dynamsoft.Dbr.IDBRLTSLicenseVerificationListenerInvoker, DBRAndroid")]
        void LTSLicenseVerificationCallback(bool p0, global::Java.Lang.Exception p1);
    }
}
