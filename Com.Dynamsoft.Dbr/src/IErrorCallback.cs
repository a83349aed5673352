using System;
using Android.Runtime;

namespace Com.Dynamsoft.Dbr
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.dynamsoft.dbr']/interface[@name='ErrorCallback']"
    [Register("com/dynamsoft/dbr/ErrorCallback", "", "Com.Dynamsoft.Dbr.IErrorCallbackInvoker")]
    public interface IErrorCallback : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/interface[@name='ErrorCallback']/method[@name='errorCallback' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.Object']]"
        [Register("errorCallback", "(IILjava/lang/Object;)V", "GetErrorCallback_IILjava_lang_Object_Handler:Com.Dynamsoft.Dbr.IErrorCallbackInvoker, DBRAndroid")]
        void ErrorCallback(int p0, int p1, global::Java.Lang.Object p2);

    }
}
