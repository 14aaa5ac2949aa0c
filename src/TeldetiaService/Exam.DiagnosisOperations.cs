/*
 * Client-side proxy calls for a remote SOAP service that handles exam result, document,
 * service-centre and diagnosis-workflow operations, all carried out through the
 * SoapHttpClientProtocol base class. Each operation follows one pattern: a blocking method packs
 * userUID, userToken and a model into an object array, hands it to Invoke, and casts the first
 * returned element to the declared result type. Most operations also have a pair of Async
 * overloads that lazily create a shared SendOrPostCallback and start InvokeAsync. A private
 * On...Completed method then turns the library's InvokeCompletedEventArgs into a typed event. Each
 * operation also has an Xml twin that exchanges the model and the reply as plain strings instead
 * of typed objects.
 */
using System.Windows.Forms;

namespace Medical.Common.TeldetiaService {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;

    public partial class Exam : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Completion callback for the asynchronous GetExamInfoXml call. InvokeAsync posts it
        /// through the SynchronizationContext that was current when the call started, so a handler
        /// started from a UI thread runs back on that thread.
        /// </summary>
        private void OnGetExamInfoXmlOperationCompleted(object arg) {
            // With no subscriber the finished call's result or error is dropped here without being
            // raised anywhere, so callers must attach the event before starting the call.
            if ((this.GetExamInfoXmlCompleted != null)) {
                // The base class always passes InvokeCompletedEventArgs through the object
                // parameter, which is why this cast is unchecked.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are forwarded unchanged. The typed args
                // class only wraps them, so a failed call still reaches the handler with Error set
                // rather than throwing here.
                this.GetExamInfoXmlCompleted(this, new GetExamInfoXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Declares the SOAPAction header, the request and response namespaces, and literal,
        /// wrapped encoding. With the wrapped style the body is a single element named after the
        /// method, with one child per parameter. Changing any of these strings changes the message
        /// the server receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.tomtaw.com.cn/IMCIS/BusinessService/IExam/GetExamResultInfo", RequestNamespace="http://www.tomtaw.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.tomtaw.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ListResultOfObservationResultVZg_PRWhb GetExamResultInfo(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ExamResultInfoQuery model) {
            // Invoke looks up this method's serialization metadata by the name string, so the
            // string must match the C# method name exactly. It blocks until the reply arrives or
            // the Timeout property elapses, and it throws if the server returns a SOAP fault.
            object[] results = this.Invoke("GetExamResultInfo", new object[] {
                        userUID,
                        userToken,
                        model});
            // The first array slot holds the deserialized return element. The return is marked
            // IsNullable, so a nil element in the reply comes back as null rather than causing an
            // error.
            return ((ListResultOfObservationResultVZg_PRWhb)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState. All such calls share the library's
        /// single null token, so two of them cannot be outstanding on one proxy at the same time.
        /// </summary>
        public void GetExamResultInfoAsync(string userUID, string userToken, ExamResultInfoQuery model) {
            this.GetExamResultInfoAsync(userUID, userToken, model, null);
        }
        
        /// <summary>
        /// Asynchronous form of GetExamResultInfo. The userState passed here comes back in the
        /// completed event and is the key that CancelAsync uses to identify this call.
        /// </summary>
        public void GetExamResultInfoAsync(string userUID, string userToken, ExamResultInfoQuery model, object userState) {
            // The callback delegate is created on the first asynchronous call and stored for reuse
            // by every later call of this operation on the same proxy.
            if ((this.GetExamResultInfoOperationCompleted == null)) {
                this.GetExamResultInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExamResultInfoOperationCompleted);
            }
            // Starts the request and returns immediately. The outcome arrives only through
            // GetExamResultInfoCompleted, via the callback stored above.
            this.InvokeAsync("GetExamResultInfo", new object[] {
                        userUID,
                        userToken,
                        model}, this.GetExamResultInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetExamResultInfoCompleted when it has subscribers. Otherwise the list result
        /// fetched from the server is discarded.
        /// </summary>
        private void OnGetExamResultInfoOperationCompleted(object arg) {
            if ((this.GetExamResultInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetExamResultInfoCompleted(this, new GetExamResultInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Xml twin of GetExamResultInfo. Here the model parameter is a string, so XmlSerializer
        /// writes it as escaped element text, and any markup inside it travels as characters rather
        /// than as child nodes.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.tomtaw.com.cn/IMCIS/BusinessService/IExam/GetExamResultInfoXml", RequestNamespace="http://www.tomtaw.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.tomtaw.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string GetExamResultInfoXml(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string model) {
            // userUID carries no IsNullable attribute, so a null value is left out of the request
            // entirely. A null userToken or model is instead sent as an element marked nil.
            object[] results = this.Invoke("GetExamResultInfoXml", new object[] {
                        userUID,
                        userToken,
                        model});
            // The reply is the text content of the return element. The server produces it, and
            // this proxy never parses it.
            return ((string)(results[0]));
        }
        
        public void GetExamResultInfoXmlAsync(string userUID, string userToken, string model) {
            this.GetExamResultInfoXmlAsync(userUID, userToken, model, null);
        }
        
        /// <summary>
        /// Follows the same lazy-callback pattern as the typed variant but uses its own delegate
        /// field, so the typed and Xml operations never share a completion path.
        /// </summary>
        public void GetExamResultInfoXmlAsync(string userUID, string userToken, string model, object userState) {
            if ((this.GetExamResultInfoXmlOperationCompleted == null)) {
                this.GetExamResultInfoXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExamResultInfoXmlOperationCompleted);
            }
            this.InvokeAsync("GetExamResultInfoXml", new object[] {
                        userUID,
                        userToken,
                        model}, this.GetExamResultInfoXmlOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetExamResultInfoXmlCompleted with the raw string result packed in the Results
        /// array.
        /// </summary>
        private void OnGetExamResultInfoXmlOperationCompleted(object arg) {
            if ((this.GetExamResultInfoXmlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetExamResultInfoXmlCompleted(this, new GetExamResultInfoXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Fetches document information for an exam using an ExamDocumentInfoQuery. The query
        /// object is serialized by XmlSerializer under the request namespace, so its public members
        /// become child elements of the model element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.tomtaw.com.cn/IMCIS/BusinessService/IExam/GetExamDocumentInfo", RequestNamespace="http://www.tomtaw.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.tomtaw.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ListResultOfDocumentInfo50dN0FQm GetExamDocumentInfo(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ExamDocumentInfoQuery model) {
            // Positional array: the order userUID, userToken, model must match this method's
            // parameter list, because Invoke maps each array slot to the parameter at the same
            // position when it writes the body.
            object[] results = this.Invoke("GetExamDocumentInfo", new object[] {
                        userUID,
                        userToken,
                        model});
            // The cast is to the list type named in the signature. A type mismatch cannot occur
            // here because the serializer already deserialized the reply using this method's
            // return type.
            return ((ListResultOfDocumentInfo50dN0FQm)(results[0]));
        }
        
        public void GetExamDocumentInfoAsync(string userUID, string userToken, ExamDocumentInfoQuery model) {
            this.GetExamDocumentInfoAsync(userUID, userToken, model, null);
        }
        
        /// <summary>
        /// Asynchronous form of GetExamDocumentInfo. If a second call reuses a userState that is
        /// still pending, the base class rejects it, so distinct state objects are needed for
        /// overlapping calls.
        /// </summary>
        public void GetExamDocumentInfoAsync(string userUID, string userToken, ExamDocumentInfoQuery model, object userState) {
            if ((this.GetExamDocumentInfoOperationCompleted == null)) {
                this.GetExamDocumentInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExamDocumentInfoOperationCompleted);
            }
            // The argument array is built the same way as in the synchronous form. Serialization
            // happens on the request path, so changes the caller makes to model after this call
            // may or may not be sent.
            this.InvokeAsync("GetExamDocumentInfo", new object[] {
                        userUID,
                        userToken,
                        model}, this.GetExamDocumentInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the raw completion arguments into GetExamDocumentInfoCompletedEventArgs before
        /// raising the event.
        /// </summary>
        private void OnGetExamDocumentInfoOperationCompleted(object arg) {
            if ((this.GetExamDocumentInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetExamDocumentInfoCompleted(this, new GetExamDocumentInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// String-based variant of GetExamDocumentInfo. Callers supply the query as text and
        /// receive the result as text, bypassing the typed query and list classes.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.tomtaw.com.cn/IMCIS/BusinessService/IExam/GetExamDocumentInfoXml", RequestNamespace="http://www.tomtaw.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.tomtaw.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string GetExamDocumentInfoXml(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string model) {
            object[] results = this.Invoke("GetExamDocumentInfoXml", new object[] {
                        userUID,
                        userToken,
                        model});
            // Returns null when the server sends a nil return element, because the return is
            // declared IsNullable.
            return ((string)(results[0]));
        }
        
        public void GetExamDocumentInfoXmlAsync(string userUID, string userToken, string model) {
            this.GetExamDocumentInfoXmlAsync(userUID, userToken, model, null);
        }
        
        /// <summary>
        /// Async Xml document request. The delegate field for this operation is set once and reused
        /// by later calls.
        /// </summary>
        public void GetExamDocumentInfoXmlAsync(string userUID, string userToken, string model, object userState) {
            if ((this.GetExamDocumentInfoXmlOperationCompleted == null)) {
                this.GetExamDocumentInfoXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExamDocumentInfoXmlOperationCompleted);
            }
            this.InvokeAsync("GetExamDocumentInfoXml", new object[] {
                        userUID,
                        userToken,
                        model}, this.GetExamDocumentInfoXmlOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the Xml document completion to subscribers of GetExamDocumentInfoXmlCompleted.
        /// </summary>
        private void OnGetExamDocumentInfoXmlOperationCompleted(object arg) {
            if ((this.GetExamDocumentInfoXmlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetExamDocumentInfoXmlCompleted(this, new GetExamDocumentInfoXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Action string for the service-centre list operation. The server compares the SOAPAction
        /// header against this text, so it must stay character-for-character identical to the
        /// server's declared action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.tomtaw.com.cn/IMCIS/BusinessService/IExam/GetOrganiztionServiceCenterList" +
            "", RequestNamespace="http://www.tomtaw.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.tomtaw.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ListResultOfOrganiztionServiceCenterVZg_PRWhb GetOrganiztionServiceCenterList(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] OrganiztionServiceCenterQuery model) {
            // The name string passed to Invoke must match this method's name exactly, spelling
            // included, or the metadata lookup fails at runtime.
            object[] results = this.Invoke("GetOrganiztionServiceCenterList", new object[] {
                        userUID,
                        userToken,
                        model});
            // The server's list wrapper type for service centres, returned as deserialized from
            // the reply's first element.
            return ((ListResultOfOrganiztionServiceCenterVZg_PRWhb)(results[0]));
        }
        
        public void GetOrganiztionServiceCenterListAsync(string userUID, string userToken, OrganiztionServiceCenterQuery model) {
            this.GetOrganiztionServiceCenterListAsync(userUID, userToken, model, null);
        }
        
        /// <summary>
        /// Asynchronous service-centre list request. The call returns at once, and the result
        /// arrives later through GetOrganiztionServiceCenterListCompleted.
        /// </summary>
        public void GetOrganiztionServiceCenterListAsync(string userUID, string userToken, OrganiztionServiceCenterQuery model, object userState) {
            if ((this.GetOrganiztionServiceCenterListOperationCompleted == null)) {
                this.GetOrganiztionServiceCenterListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetOrganiztionServiceCenterListOperationCompleted);
            }
            this.InvokeAsync("GetOrganiztionServiceCenterList", new object[] {
                        userUID,
                        userToken,
                        model}, this.GetOrganiztionServiceCenterListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the captured synchronization context. With no such context, as in a console or
        /// service host, it runs on a thread-pool thread instead.
        /// </summary>
        private void OnGetOrganiztionServiceCenterListOperationCompleted(object arg) {
            if ((this.GetOrganiztionServiceCenterListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOrganiztionServiceCenterListCompleted(this, new GetOrganiztionServiceCenterListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Xml twin of the service-centre list. Both its SOAPAction and its Invoke name carry the
        /// Xml suffix, so it is a distinct server operation and not a formatting option of the
        /// typed call.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.tomtaw.com.cn/IMCIS/BusinessService/IExam/GetOrganiztionServiceCenterListXml", RequestNamespace="http://www.tomtaw.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.tomtaw.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string GetOrganiztionServiceCenterListXml(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string model) {
            object[] results = this.Invoke("GetOrganiztionServiceCenterListXml", new object[] {
                        userUID,
                        userToken,
                        model});
            // The raw string from the reply is returned without any parsing.
            return ((string)(results[0]));
        }
        
        public void GetOrganiztionServiceCenterListXmlAsync(string userUID, string userToken, string model) {
            this.GetOrganiztionServiceCenterListXmlAsync(userUID, userToken, model, null);
        }
        
        /// <summary>
        /// Async form of the Xml service-centre list, with its own lazily created completion
        /// delegate.
        /// </summary>
        public void GetOrganiztionServiceCenterListXmlAsync(string userUID, string userToken, string model, object userState) {
            if ((this.GetOrganiztionServiceCenterListXmlOperationCompleted == null)) {
                this.GetOrganiztionServiceCenterListXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetOrganiztionServiceCenterListXmlOperationCompleted);
            }
            this.InvokeAsync("GetOrganiztionServiceCenterListXml", new object[] {
                        userUID,
                        userToken,
                        model}, this.GetOrganiztionServiceCenterListXmlOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetOrganiztionServiceCenterListXmlCompleted carrying the string result, the error
        /// and the cancellation flag.
        /// </summary>
        private void OnGetOrganiztionServiceCenterListXmlOperationCompleted(object arg) {
            if ((this.GetOrganiztionServiceCenterListXmlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOrganiztionServiceCenterListXmlCompleted(this, new GetOrganiztionServiceCenterListXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Submits a diagnosis request built from an ExamDiagnosisRequestInfo model. Unlike the
        /// query calls above, the reply is the shared BaseResult type rather than a list.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.tomtaw.com.cn/IMCIS/BusinessService/IExam/ExamDiagnosisRequest", RequestNamespace="http://www.tomtaw.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.tomtaw.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public BaseResult ExamDiagnosisRequest(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ExamDiagnosisRequestInfo model) {
            // A transport or SOAP failure throws from Invoke, so a BaseResult comes back only when
            // the server replied normally.
            object[] results = this.Invoke("ExamDiagnosisRequest", new object[] {
                        userUID,
                        userToken,
                        model});
            // BaseResult is the reply type shared by this request and the workflow save and
            // process calls in this file.
            return ((BaseResult)(results[0]));
        }
        
        public void ExamDiagnosisRequestAsync(string userUID, string userToken, ExamDiagnosisRequestInfo model) {
            this.ExamDiagnosisRequestAsync(userUID, userToken, model, null);
        }
        
        /// <summary>
        /// Asynchronous diagnosis request. A failure surfaces as Error in the completed event, not
        /// as an exception from this method.
        /// </summary>
        public void ExamDiagnosisRequestAsync(string userUID, string userToken, ExamDiagnosisRequestInfo model, object userState) {
            if ((this.ExamDiagnosisRequestOperationCompleted == null)) {
                this.ExamDiagnosisRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExamDiagnosisRequestOperationCompleted);
            }
            // The request is queued and this method returns. Cancelling it through CancelAsync
            // with the same userState sets Cancelled in the completion arguments.
            this.InvokeAsync("ExamDiagnosisRequest", new object[] {
                        userUID,
                        userToken,
                        model}, this.ExamDiagnosisRequestOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the BaseResult reply to ExamDiagnosisRequestCompleted subscribers, or drops it
        /// when there are none.
        /// </summary>
        private void OnExamDiagnosisRequestOperationCompleted(object arg) {
            if ((this.ExamDiagnosisRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ExamDiagnosisRequestCompleted(this, new ExamDiagnosisRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Text form of the diagnosis request. The caller must serialize the request body itself,
        /// and the proxy escapes that text inside the model element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.tomtaw.com.cn/IMCIS/BusinessService/IExam/ExamDiagnosisRequestXml", RequestNamespace="http://www.tomtaw.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.tomtaw.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ExamDiagnosisRequestXml(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string model) {
            object[] results = this.Invoke("ExamDiagnosisRequestXml", new object[] {
                        userUID,
                        userToken,
                        model});
            // The string reply is returned exactly as the server produced it.
            return ((string)(results[0]));
        }
        
        public void ExamDiagnosisRequestXmlAsync(string userUID, string userToken, string model) {
            this.ExamDiagnosisRequestXmlAsync(userUID, userToken, model, null);
        }
        
        /// <summary>
        /// Async text diagnosis request. Its delegate field is separate from the typed request's
        /// field.
        /// </summary>
        public void ExamDiagnosisRequestXmlAsync(string userUID, string userToken, string model, object userState) {
            if ((this.ExamDiagnosisRequestXmlOperationCompleted == null)) {
                this.ExamDiagnosisRequestXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExamDiagnosisRequestXmlOperationCompleted);
            }
            this.InvokeAsync("ExamDiagnosisRequestXml", new object[] {
                        userUID,
                        userToken,
                        model}, this.ExamDiagnosisRequestXmlOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ExamDiagnosisRequestXmlCompleted with the string reply.
        /// </summary>
        private void OnExamDiagnosisRequestXmlOperationCompleted(object arg) {
            if ((this.ExamDiagnosisRequestXmlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ExamDiagnosisRequestXmlCompleted(this, new ExamDiagnosisRequestXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Queries diagnosis results using an ExamDiagnosisResultQuery and returns the server's
        /// list wrapper of result entries.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.tomtaw.com.cn/IMCIS/BusinessService/IExam/ExamDiagnosisResult", RequestNamespace="http://www.tomtaw.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.tomtaw.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ListResultOfExamDiagnosisResultInfoVZg_PRWhb ExamDiagnosisResult(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ExamDiagnosisResultQuery model) {
            // The array is passed to Invoke in parameter order, and the server maps each element
            // to the parameter by its name in the wrapped body.
            object[] results = this.Invoke("ExamDiagnosisResult", new object[] {
                        userUID,
                        userToken,
                        model});
            // May be null if the server returns a nil element, so callers should check before
            // reading the list.
            return ((ListResultOfExamDiagnosisResultInfoVZg_PRWhb)(results[0]));
        }
        
        public void ExamDiagnosisResultAsync(string userUID, string userToken, ExamDiagnosisResultQuery model) {
            this.ExamDiagnosisResultAsync(userUID, userToken, model, null);
        }
        
        /// <summary>
        /// Asynchronous diagnosis-result query, following the same lazy-delegate and InvokeAsync
        /// steps as the other operations here.
        /// </summary>
        public void ExamDiagnosisResultAsync(string userUID, string userToken, ExamDiagnosisResultQuery model, object userState) {
            if ((this.ExamDiagnosisResultOperationCompleted == null)) {
                this.ExamDiagnosisResultOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExamDiagnosisResultOperationCompleted);
            }
            this.InvokeAsync("ExamDiagnosisResult", new object[] {
                        userUID,
                        userToken,
                        model}, this.ExamDiagnosisResultOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the results into ExamDiagnosisResultCompletedEventArgs for
        /// ExamDiagnosisResultCompleted subscribers.
        /// </summary>
        private void OnExamDiagnosisResultOperationCompleted(object arg) {
            if ((this.ExamDiagnosisResultCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ExamDiagnosisResultCompleted(this, new ExamDiagnosisResultCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// String form of the diagnosis-result query, sent under its own SOAPAction with the Xml
        /// suffix.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.tomtaw.com.cn/IMCIS/BusinessService/IExam/ExamDiagnosisResultXml", RequestNamespace="http://www.tomtaw.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.tomtaw.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ExamDiagnosisResultXml(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string model) {
            object[] results = this.Invoke("ExamDiagnosisResultXml", new object[] {
                        userUID,
                        userToken,
                        model});
            return ((string)(results[0]));
        }
        
        public void ExamDiagnosisResultXmlAsync(string userUID, string userToken, string model) {
            this.ExamDiagnosisResultXmlAsync(userUID, userToken, model, null);
        }
        
        /// <summary>
        /// Async form of the string diagnosis-result query.
        /// </summary>
        public void ExamDiagnosisResultXmlAsync(string userUID, string userToken, string model, object userState) {
            if ((this.ExamDiagnosisResultXmlOperationCompleted == null)) {
                this.ExamDiagnosisResultXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExamDiagnosisResultXmlOperationCompleted);
            }
            this.InvokeAsync("ExamDiagnosisResultXml", new object[] {
                        userUID,
                        userToken,
                        model}, this.ExamDiagnosisResultXmlOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the string result and status of the asynchronous call to
        /// ExamDiagnosisResultXmlCompleted.
        /// </summary>
        private void OnExamDiagnosisResultXmlOperationCompleted(object arg) {
            if ((this.ExamDiagnosisResultXmlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ExamDiagnosisResultXmlCompleted(this, new ExamDiagnosisResultXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Lists diagnosis workflows. The reply type is a page result rather than the list results
        /// the other query calls return.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.tomtaw.com.cn/IMCIS/BusinessService/IExam/ExamDiagnosisWorkflowList" +
            "", RequestNamespace="http://www.tomtaw.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.tomtaw.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public PageResultOfExamDiagnosisWorkflowVZg_PRWhb ExamDiagnosisWorkflowList(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ExamDiagnosisWorkflowQuery query) {
            // The third parameter is named query here, not model. In the wrapped style the C#
            // parameter name becomes the element name in the request, so renaming it would change
            // what the server receives.
            object[] results = this.Invoke("ExamDiagnosisWorkflowList", new object[] {
                        userUID,
                        userToken,
                        query});
            // The page result deserialized from the first element of the reply.
            return ((PageResultOfExamDiagnosisWorkflowVZg_PRWhb)(results[0]));
        }
        
        public void ExamDiagnosisWorkflowListAsync(string userUID, string userToken, ExamDiagnosisWorkflowQuery query) {
            this.ExamDiagnosisWorkflowListAsync(userUID, userToken, query, null);
        }
        
        /// <summary>
        /// Asynchronous workflow listing. The query object goes through the same argument array as
        /// in the blocking call.
        /// </summary>
        public void ExamDiagnosisWorkflowListAsync(string userUID, string userToken, ExamDiagnosisWorkflowQuery query, object userState) {
            if ((this.ExamDiagnosisWorkflowListOperationCompleted == null)) {
                this.ExamDiagnosisWorkflowListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExamDiagnosisWorkflowListOperationCompleted);
            }
            this.InvokeAsync("ExamDiagnosisWorkflowList", new object[] {
                        userUID,
                        userToken,
                        query}, this.ExamDiagnosisWorkflowListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ExamDiagnosisWorkflowListCompleted with the page result once the reply arrives.
        /// </summary>
        private void OnExamDiagnosisWorkflowListOperationCompleted(object arg) {
            if ((this.ExamDiagnosisWorkflowListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ExamDiagnosisWorkflowListCompleted(this, new ExamDiagnosisWorkflowListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Xml twin of the workflow list. Unlike the typed call, its third parameter is named
        /// model, so the two send differently named child elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.tomtaw.com.cn/IMCIS/BusinessService/IExam/ExamDiagnosisWorkflowListXml" +
            "", RequestNamespace="http://www.tomtaw.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.tomtaw.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ExamDiagnosisWorkflowListXml(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string model) {
            object[] results = this.Invoke("ExamDiagnosisWorkflowListXml", new object[] {
                        userUID,
                        userToken,
                        model});
            // Returns the server's text reply, or null if the element was nil.
            return ((string)(results[0]));
        }
        
        public void ExamDiagnosisWorkflowListXmlAsync(string userUID, string userToken, string model) {
            this.ExamDiagnosisWorkflowListXmlAsync(userUID, userToken, model, null);
        }
        
        /// <summary>
        /// Async form of the string workflow listing, using its own stored callback.
        /// </summary>
        public void ExamDiagnosisWorkflowListXmlAsync(string userUID, string userToken, string model, object userState) {
            if ((this.ExamDiagnosisWorkflowListXmlOperationCompleted == null)) {
                this.ExamDiagnosisWorkflowListXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExamDiagnosisWorkflowListXmlOperationCompleted);
            }
            this.InvokeAsync("ExamDiagnosisWorkflowListXml", new object[] {
                        userUID,
                        userToken,
                        model}, this.ExamDiagnosisWorkflowListXmlOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ExamDiagnosisWorkflowListXmlCompleted with the string reply.
        /// </summary>
        private void OnExamDiagnosisWorkflowListXmlOperationCompleted(object arg) {
            if ((this.ExamDiagnosisWorkflowListXmlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ExamDiagnosisWorkflowListXmlCompleted(this, new ExamDiagnosisWorkflowListXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Saves an ExamDiagnosisWorkflow object on the server and returns the shared BaseResult
        /// reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.tomtaw.com.cn/IMCIS/BusinessService/IExam/SaveExamDiagnosisWorkflow", RequestNamespace="http://www.tomtaw.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.tomtaw.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public BaseResult SaveExamDiagnosisWorkflow(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ExamDiagnosisWorkflow model) {
            // Blocks the calling thread for the full round trip. On a UI thread, the Async form
            // below keeps the interface responsive.
            object[] results = this.Invoke("SaveExamDiagnosisWorkflow", new object[] {
                        userUID,
                        userToken,
                        model});
            return ((BaseResult)(results[0]));
        }
        
        /// <summary>
        /// Overload that passes a null userState, so only one such save can be pending on this
        /// proxy at a time.
        /// </summary>
        public void SaveExamDiagnosisWorkflowAsync(string userUID, string userToken, ExamDiagnosisWorkflow model) {
            this.SaveExamDiagnosisWorkflowAsync(userUID, userToken, model, null);
        }
        
        /// <summary>
        /// Asynchronous workflow save. It creates the completion delegate on first use and then
        /// starts the request.
        /// </summary>
        public void SaveExamDiagnosisWorkflowAsync(string userUID, string userToken, ExamDiagnosisWorkflow model, object userState) {
            if ((this.SaveExamDiagnosisWorkflowOperationCompleted == null)) {
                this.SaveExamDiagnosisWorkflowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveExamDiagnosisWorkflowOperationCompleted);
            }
            this.InvokeAsync("SaveExamDiagnosisWorkflow", new object[] {
                        userUID,
                        userToken,
                        model}, this.SaveExamDiagnosisWorkflowOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the save's BaseResult or its error to SaveExamDiagnosisWorkflowCompleted.
        /// </summary>
        private void OnSaveExamDiagnosisWorkflowOperationCompleted(object arg) {
            if ((this.SaveExamDiagnosisWorkflowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveExamDiagnosisWorkflowCompleted(this, new SaveExamDiagnosisWorkflowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Text form of the workflow save. The caller supplies the workflow already serialized as a
        /// string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.tomtaw.com.cn/IMCIS/BusinessService/IExam/SaveExamDiagnosisWorkflowXml" +
            "", RequestNamespace="http://www.tomtaw.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.tomtaw.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SaveExamDiagnosisWorkflowXml(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string model) {
            object[] results = this.Invoke("SaveExamDiagnosisWorkflowXml", new object[] {
                        userUID,
                        userToken,
                        model});
            // The string reply is not parsed by the proxy.
            return ((string)(results[0]));
        }
        
        public void SaveExamDiagnosisWorkflowXmlAsync(string userUID, string userToken, string model) {
            this.SaveExamDiagnosisWorkflowXmlAsync(userUID, userToken, model, null);
        }
        
        /// <summary>
        /// Async form of the text workflow save, with its own delegate field.
        /// </summary>
        public void SaveExamDiagnosisWorkflowXmlAsync(string userUID, string userToken, string model, object userState) {
            if ((this.SaveExamDiagnosisWorkflowXmlOperationCompleted == null)) {
                this.SaveExamDiagnosisWorkflowXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveExamDiagnosisWorkflowXmlOperationCompleted);
            }
            this.InvokeAsync("SaveExamDiagnosisWorkflowXml", new object[] {
                        userUID,
                        userToken,
                        model}, this.SaveExamDiagnosisWorkflowXmlOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises SaveExamDiagnosisWorkflowXmlCompleted with the string reply and the completion
        /// status.
        /// </summary>
        private void OnSaveExamDiagnosisWorkflowXmlOperationCompleted(object arg) {
            if ((this.SaveExamDiagnosisWorkflowXmlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveExamDiagnosisWorkflowXmlCompleted(this, new SaveExamDiagnosisWorkflowXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Processes a diagnosis workflow step described by a ProcessExamDiagnosisWorkflowInfo
        /// model. The action string, split across two literals, forms a single constant.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.tomtaw.com.cn/IMCIS/BusinessService/IExam/ProcessExamDiagnosisWorkflo" +
            "w", RequestNamespace="http://www.tomtaw.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.tomtaw.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public BaseResult ProcessExamDiagnosisWorkflow(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ProcessExamDiagnosisWorkflowInfo model) {
            // The same blocking Invoke path as the other calls: it serializes the three arguments,
            // waits for the reply, and throws if the server returns a fault.
            object[] results = this.Invoke("ProcessExamDiagnosisWorkflow", new object[] {
                        userUID,
                        userToken,
                        model});
            // Returns the shared BaseResult, which may be null when the server replies with a nil
            // element.
            return ((BaseResult)(results[0]));
        }
    }
}
