using System;
using Android.Runtime;

namespace Com.Dynamsoft.Dbr
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.dynamsoft.dbr']/interface[@name='IntermediateResultCallback']"
    [Register("com/dynamsoft/dbr/IntermediateResultCallback", "", "Com.Dynamsoft.Dbr.IIntermediateResultCallbackInvoker")]
    public interface IIntermediateResultCallback : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/interface[@name='IntermediateResultCallback']/method[@name='intermediateResultCallback' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='com.dynamsoft.dbr.IntermediateResult[]'] and parameter[3][@type='java.lang.Object']]"
        [Register("intermediateResultCallback", "(I[Lcom/dynamsoft/dbr/IntermediateResult;Ljava/lang/Object;)V", "GetIntermediateResultCallback_IarrayLcom_dynamsoft_dbr_IntermediateResult_Ljava_lang_Object_Handler:Com.Dynamsoft.Dbr.IIntermediateResultCallbackInvoker, DBRAndroid")]
        void IntermediateResultCallback(int p0, global::Com.Dynamsoft.Dbr.IntermediateResult[] p1, global::Java.Lang.Object p2);

    }
}
