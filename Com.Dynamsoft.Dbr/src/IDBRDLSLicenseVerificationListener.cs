using System;
using Android.Runtime;

namespace Com.Dynamsoft.Dbr
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.dynamsoft.dbr']/interface[@name='DBRDLSLicenseVerificationListener']"
    [Register("com/dynamsoft/dbr/DBRDLSLicenseVerificationListener", "", "Com.Dynamsoft.Dbr.IDBRDLSLicenseVerificationListenerInvoker")]
    public interface IDBRDLSLicenseVerificationListener : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/interface[@name='DBRDLSLicenseVerificationListener']/method[@name='DLSLicenseVerificationCallback' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.Exception']]"
        [Register("DLSLicenseVerificationCallback", "(ZLjava/lang/Exception;)V", "GetDLSLicenseVerificationCallback_ZLjava_lang_Exception_Handler:Com.Dynamsoft.Dbr.IDBRDLSLicenseVerificationListenerInvoker, DBRAndroid")]
        void DLSLicenseVerificationCallback(bool p0, global::Java.Lang.Exception p1);

    }
}
