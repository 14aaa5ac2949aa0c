/*
 * SOAP client proxy for one web method, ServiceApply, and its ReturnData result type. Service
 * takes its endpoint from application settings and offers both a blocking call and an event-based
 * asynchronous call. Asynchronous completion goes through a cached callback to the
 * ServiceApplyCompleted event. The shadowed Url and UseDefaultCredentials members record whether
 * credentials were chosen by the caller. This lets a switch from a local-development endpoint to a
 * remote one turn default credentials off unless the caller set them.
 */
namespace Medical.Common.PtService
{
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5483")]
    [global::System.Web.Services.WebServiceBindingAttribute(Name="ServiceSoap", Namespace="http://esb.ibm.jallalia.com/")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Created on the first asynchronous call and reused afterwards; it routes completion to
        /// OnServiceApplyOperationCompleted.
        /// </summary>
        private System.Threading.SendOrPostCallback ServiceApplyOperationCompleted;
        
        /// <summary>
        /// False only while default credentials were turned on automatically for a local endpoint.
        /// The Url setter disables them only in that state.
        /// </summary>
        private bool useDefaultCredentialsSetExplicitly;

        /// <remarks/>
        public Service() {
            // The endpoint is read from the CommonEMR_PtService_Service application setting.
            this.Url = global::Medical.Common.Properties.Settings.Default.CommonEMR_PtService_Service;
            // A localhost address on port 1024 or higher turns default credentials on without
            // marking them as the caller's choice.
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                // Any assignment, even false, marks the choice as explicit, so later Url changes
                // leave credentials alone.
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event ServiceApplyCompletedEventHandler ServiceApplyCompleted;

        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://esb.ibm.jallalia.com/ServiceApply", RequestNamespace="http://esb.ibm.jallalia.com/", ResponseNamespace="http://esb.ibm.jallalia.com/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnData ServiceApply(string messageName, string messageContent, string messageType, string targetMessageName, string systemName) {
            // Invoke blocks until the response arrives. The argument order must match the web
            // method's parameters, and results[0] holds the deserialized ReturnData.
            object[] results = this.Invoke("ServiceApply", new object[] {
                        messageName,
                        messageContent,
                        messageType,
                        targetMessageName,
                        systemName});
            return ((ReturnData)(results[0]));
        }
        
        /// <remarks/>
        public void ServiceApplyAsync(string messageName, string messageContent, string messageType, string targetMessageName, string systemName) {
            // Same as the overload below with a null userState.
            this.ServiceApplyAsync(messageName, messageContent, messageType, targetMessageName, systemName, null);
        }
        
        /// <remarks/>
        public void ServiceApplyAsync(string messageName, string messageContent, string messageType, string targetMessageName, string systemName, object userState) {
            if ((this.ServiceApplyOperationCompleted == null)) {
                this.ServiceApplyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnServiceApplyOperationCompleted);
            }
            // userState is handed back in the completion event args. Passing the same value to
            // CancelAsync cancels this call.
            this.InvokeAsync("ServiceApply", new object[] {
                        messageName,
                        messageContent,
                        messageType,
                        targetMessageName,
                        systemName}, this.ServiceApplyOperationCompleted, userState);
        }
        
        private void OnServiceApplyOperationCompleted(object arg) {
            // With no subscribers, the result or error is silently discarded.
            if ((this.ServiceApplyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, error, cancellation flag and user state are passed through unchanged
                // into the event args.
                this.ServiceApplyCompleted(this, new ServiceApplyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            // Null and empty strings are rejected before the Uri constructor, which would throw on
            // them. A relative or malformed URL still throws here.
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5476")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://esb.ibm.jallalia.com/")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ReturnData {
        
        /// <summary>
        /// Backing fields for the Code and Message values that XML serialization fills from the
        /// SOAP response.
        /// </summary>
        private string codeField;
        
        private string messageField;
        
        /// <remarks/>
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        /// <remarks/>
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }
}
