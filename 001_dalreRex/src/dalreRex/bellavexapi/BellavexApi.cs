/*
 * Client proxy for a remote SOAP service with three operations: licence activation, usage checks
 * and add-on activation. Each operation comes in a blocking form and a Begin/End asynchronous
 * pair. Every method packs its string arguments into an object array and passes it, with the
 * operation name, to the base class's Invoke or BeginInvoke. It returns the first element of the
 * reply as a string. All calls share the endpoint set in the constructor, and each End method must
 * receive the IAsyncResult returned by its matching Begin method.
 */
#pragma warning disable 1591

namespace dalreRex.bellavexapi {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// The debugger steps over these methods, and the binding attribute fixes the name and XML
    /// namespace used in every SOAP message this class sends.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BellavexApiBinding", Namespace="http://api.bellavex.net/v2/")]
    public class BellavexApi : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public BellavexApi() {
            // Every call posts to this address, so a caller that needs another endpoint must
            // change Url before making the first request.
            this.Url = "http://api.bellavex.net/v2/index.php";
        }
        
        /// <summary>
        /// RPC-style SOAP with the action header shown. The reply's "result" element is declared as
        /// an integer but is surfaced as a string, so callers must parse it themselves.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://api.bellavex.net/v2/#activateLicence", RequestNamespace="http://api.bellavex.net/v2/", ResponseNamespace="http://api.bellavex.net/v2/")]
        [return: System.Xml.Serialization.SoapElementAttribute("result", DataType="integer")]
        public string activateLicence(string act_type, string serial_nm, string version_nm, string mac_id, string auth_code) {
            // The values are serialized by position against this method's parameters, so the array
            // must keep the signature's order.
            object[] results = this.Invoke("activateLicence", new object[] {
                        act_type,
                        serial_nm,
                        version_nm,
                        mac_id,
                        auth_code});
            // The reply carries exactly one value, the mapped result element.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Returns without waiting for the reply. The callback runs when the call completes, and
        /// asyncState is handed back through the IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginactivateLicence(string act_type, string serial_nm, string version_nm, string mac_id, string auth_code, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("activateLicence", new object[] {
                        act_type,
                        serial_nm,
                        version_nm,
                        mac_id,
                        auth_code}, callback, asyncState);
        }
        
        public string EndactivateLicence(System.IAsyncResult asyncResult) {
            // Blocks until the reply arrives if it has not already, and rethrows any SOAP fault or
            // transport error raised during the call.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://api.bellavex.net/v2/#checkUsage", RequestNamespace="http://api.bellavex.net/v2/", ResponseNamespace="http://api.bellavex.net/v2/")]
        [return: System.Xml.Serialization.SoapElementAttribute("result", DataType="integer")]
        public string checkUsage(string serial_nm, string company_list, string sql_servername, string win_user, string bellavex_user) {
            // Same positional packing as activateLicence, with the five usage fields in signature
            // order.
            object[] results = this.Invoke("checkUsage", new object[] {
                        serial_nm,
                        company_list,
                        sql_servername,
                        win_user,
                        bellavex_user});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BegincheckUsage(string serial_nm, string company_list, string sql_servername, string win_user, string bellavex_user, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("checkUsage", new object[] {
                        serial_nm,
                        company_list,
                        sql_servername,
                        win_user,
                        bellavex_user}, callback, asyncState);
        }
        
        public string EndcheckUsage(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Seven positional arguments. The vendor code and password travel as ordinary fields in
        /// the message body.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://api.bellavex.net/v2/#activateAddon", RequestNamespace="http://api.bellavex.net/v2/", ResponseNamespace="http://api.bellavex.net/v2/")]
        [return: System.Xml.Serialization.SoapElementAttribute("result", DataType="integer")]
        public string activateAddon(string serial_nm, string product_code, string vendor_code, string vendor_pass, string version_nm, string mac_id, string auth_code) {
            object[] results = this.Invoke("activateAddon", new object[] {
                        serial_nm,
                        product_code,
                        vendor_code,
                        vendor_pass,
                        version_nm,
                        mac_id,
                        auth_code});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginactivateAddon(string serial_nm, string product_code, string vendor_code, string vendor_pass, string version_nm, string mac_id, string auth_code, System.AsyncCallback callback, object asyncState) {
            // Starts activateAddon asynchronously, keeping the same argument order as the blocking
            // call.
            return this.BeginInvoke("activateAddon", new object[] {
                        serial_nm,
                        product_code,
                        vendor_code,
                        vendor_pass,
                        version_nm,
                        mac_id,
                        auth_code}, callback, asyncState);
        }
        
        public string EndactivateAddon(System.IAsyncResult asyncResult) {
            // Completes a BeginactivateAddon call and returns its single string result.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
    }
}

#pragma warning restore 1591
