using System;
using Android.Runtime;

namespace Com.Dynamsoft.Dbr
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.dynamsoft.dbr']/interface[@name='TextResultCallback']"
    [Register("com/dynamsoft/dbr/TextResultCallback", "", "Com.Dynamsoft.Dbr.ITextResultCallbackInvoker")]
    public interface ITextResultCallback : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/interface[@name='TextResultCallback']/method[@name='textResultCallback' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='com.dynamsoft.dbr.TextResult[]'] and parameter[3][@type='java.lang.Object']]"
        [Register("textResultCallback", "(I[Lcom/dynamsoft/dbr/TextResult;Ljava/lang/Object;)V", "GetTextResultCallback_IarrayLcom_dynamsoft_dbr_TextResult_Ljava_lang_Object_Handler:Com.Dynamsoft.Dbr.ITextResultCallbackInvoker, DBRAndroid")]
        void TextResultCallback(int p0, global::Com.Dynamsoft.Dbr.TextResult[] p1, global::Java.Lang.Object p2);

    }
}
