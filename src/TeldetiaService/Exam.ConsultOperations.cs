#pragma warning disable 1591

namespace Medical.Common.TeldetiaService {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class Exam : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Convenience overload that forwards to the four-argument form with a null userState, so
        /// the completion event gives the handler no caller object to match against.
        /// </summary>
        public void ProcessExamDiagnosisWorkflowAsync(string userUID, string userToken, ProcessExamDiagnosisWorkflowInfo model) {
            // Passing null here is the only difference from calling the longer overload directly.
            this.ProcessExamDiagnosisWorkflowAsync(userUID, userToken, model, null);
        }
        
        /// <summary>
        /// Starts the call without blocking. The service's answer, a transport or SOAP error, or a
        /// cancellation is reported later through ProcessExamDiagnosisWorkflowCompleted instead of
        /// being returned or thrown here.
        /// </summary>
        public void ProcessExamDiagnosisWorkflowAsync(string userUID, string userToken, ProcessExamDiagnosisWorkflowInfo model, object userState) {
            // The callback delegate is built on the first asynchronous call and then reused. Every
            // later ProcessExamDiagnosisWorkflowAsync call on this client shares it, and handlers
            // tell overlapping calls apart by their userState.
            if ((this.ProcessExamDiagnosisWorkflowOperationCompleted == null)) {
                // The delegate is bound to this instance, so completions come back to the same
                // client object that started the call.
                this.ProcessExamDiagnosisWorkflowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProcessExamDiagnosisWorkflowOperationCompleted);
            }
            // The operation name must match a method of this class that carries
            // SoapDocumentMethodAttribute, because the protocol reads the SOAP action and message
            // layout from that method. The array must hold the arguments in that method's
            // parameter order.
            this.InvokeAsync("ProcessExamDiagnosisWorkflow", new object[] {
                        userUID,
                        userToken,
                        model}, this.ProcessExamDiagnosisWorkflowOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when a ProcessExamDiagnosisWorkflow call ends; the protocol hands over the
        /// completion data as an untyped argument.
        /// </summary>
        private void OnProcessExamDiagnosisWorkflowOperationCompleted(object arg) {
            // With no subscriber the outcome is silently dropped, errors included, so a handler
            // has to be attached before the call finishes for anything to be seen.
            if ((this.ProcessExamDiagnosisWorkflowCompleted != null)) {
                // The protocol always supplies InvokeCompletedEventArgs here, and the cast is what
                // exposes Results, Error, Cancelled and UserState.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is passed on unchanged; the typed event args read the return value out
                // of it. The client itself is the event's sender.
                this.ProcessExamDiagnosisWorkflowCompleted(this, new ProcessExamDiagnosisWorkflowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Document/literal wrapped binding: the three parameters travel as child elements of one
        /// wrapper element named after the operation, and the reply is read from a matching
        /// response wrapper in the same namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/ProcessExamDiagnosisWorkf" +
            "lowXml", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ProcessExamDiagnosisWorkflowXml(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string model) {
            // Blocks until the reply arrives. userToken and model are marked nullable, so a null
            // is sent as an explicit nil element, while a null userUID is simply left out of the
            // request. A SOAP fault from the server surfaces here as an exception.
            object[] results = this.Invoke("ProcessExamDiagnosisWorkflowXml", new object[] {
                        userUID,
                        userToken,
                        model});
            // The reply has only one part, the return value, so results holds one element. A nil
            // return element gives null rather than an empty string.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState; the reply string arrives through
        /// ProcessExamDiagnosisWorkflowXmlCompleted.
        /// </summary>
        public void ProcessExamDiagnosisWorkflowXmlAsync(string userUID, string userToken, string model) {
            this.ProcessExamDiagnosisWorkflowXmlAsync(userUID, userToken, model, null);
        }
        
        /// <summary>
        /// Same asynchronous path as the typed variant, except that the model is a string the
        /// caller has already built and the completion result is the reply as a string.
        /// </summary>
        public void ProcessExamDiagnosisWorkflowXmlAsync(string userUID, string userToken, string model, object userState) {
            // Lazily creates the shared callback for this operation. It is separate from the typed
            // variant's field, so the two operations never raise each other's events.
            if ((this.ProcessExamDiagnosisWorkflowXmlOperationCompleted == null)) {
                this.ProcessExamDiagnosisWorkflowXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProcessExamDiagnosisWorkflowXmlOperationCompleted);
            }
            // InvokeAsync returns at once and the request runs in the background. The cached
            // callback is posted through the synchronization context that was current when the
            // call began, so in a UI application the event runs on the UI thread.
            this.InvokeAsync("ProcessExamDiagnosisWorkflowXml", new object[] {
                        userUID,
                        userToken,
                        model}, this.ProcessExamDiagnosisWorkflowXmlOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the Xml variant; it differs from the typed handler only in the
        /// event it raises and the event args type it builds.
        /// </summary>
        private void OnProcessExamDiagnosisWorkflowXmlOperationCompleted(object arg) {
            // With no subscriber the completion is discarded.
            if ((this.ProcessExamDiagnosisWorkflowXmlCompleted != null)) {
                // Cast needed to reach the four completion fields.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error, Cancelled and UserState are forwarded as given, so a failed call still
                // raises the event and reports its failure through Error.
                this.ProcessExamDiagnosisWorkflowXmlCompleted(this, new ProcessExamDiagnosisWorkflowXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Typed consultation request; the service answers with a BaseResult.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/ExamConsultRequest", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public BaseResult ExamConsultRequest(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ExamConsultRequestInfo model) {
            // Invoke finds this method's SOAP metadata by the name string, so renaming the method
            // without changing the string, or the other way round, breaks the call at run time.
            object[] results = this.Invoke("ExamConsultRequest", new object[] {
                        userUID,
                        userToken,
                        model});
            // The reply was deserialized to BaseResult according to this method's return type, so
            // the cast matches it. A nil reply becomes null, and callers should check for that
            // before reading the result.
            return ((BaseResult)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void ExamConsultRequestAsync(string userUID, string userToken, ExamConsultRequestInfo model) {
            // Same operation as the blocking ExamConsultRequest, reported through
            // ExamConsultRequestCompleted.
            this.ExamConsultRequestAsync(userUID, userToken, model, null);
        }
        
        /// <summary>
        /// Trace: ExamConsultRequestAsync(uid, token, info) arrives here with userState null. The
        /// first such call stores the callback, InvokeAsync sends the request, and when it ends
        /// OnExamConsultRequestOperationCompleted raises ExamConsultRequestCompleted with args
        /// built from the completion data.
        /// </summary>
        public void ExamConsultRequestAsync(string userUID, string userToken, ExamConsultRequestInfo model, object userState) {
            // The field stays null until the first asynchronous request and keeps its delegate
            // from then on.
            if ((this.ExamConsultRequestOperationCompleted == null)) {
                this.ExamConsultRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExamConsultRequestOperationCompleted);
            }
            // The argument array mirrors the ExamConsultRequest signature: UID, token, then the
            // request model.
            this.InvokeAsync("ExamConsultRequest", new object[] {
                        userUID,
                        userToken,
                        model}, this.ExamConsultRequestOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the protocol's completion data into an ExamConsultRequestCompleted event.
        /// </summary>
        private void OnExamConsultRequestOperationCompleted(object arg) {
            // Errors are not thrown when nobody listens; they are lost.
            if ((this.ExamConsultRequestCompleted != null)) {
                // The protocol always passes this args type to completion callbacks.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args receive the raw Results array and read the BaseResult from it.
                this.ExamConsultRequestCompleted(this, new ExamConsultRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// String form of the consultation request. The model is sent as element text, so any
        /// markup it holds is escaped on the wire rather than embedded as XML.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/ExamConsultRequestXml", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ExamConsultRequestXml(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string model) {
            // Blocks the calling thread for the whole round trip, so it should not be used on a UI
            // thread.
            object[] results = this.Invoke("ExamConsultRequestXml", new object[] {
                        userUID,
                        userToken,
                        model});
            // Returns the reply element's text, or null for a nil element.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void ExamConsultRequestXmlAsync(string userUID, string userToken, string model) {
            // The reply string comes through ExamConsultRequestXmlCompleted.
            this.ExamConsultRequestXmlAsync(userUID, userToken, model, null);
        }
        
        /// <summary>
        /// Asynchronous form of ExamConsultRequestXml; the outcome is delivered only through
        /// ExamConsultRequestXmlCompleted.
        /// </summary>
        public void ExamConsultRequestXmlAsync(string userUID, string userToken, string model, object userState) {
            // Callback created once per client for this operation and reused for later calls.
            if ((this.ExamConsultRequestXmlOperationCompleted == null)) {
                this.ExamConsultRequestXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExamConsultRequestXmlOperationCompleted);
            }
            // Runs in the background; completion is marshalled through the captured
            // synchronization context.
            this.InvokeAsync("ExamConsultRequestXml", new object[] {
                        userUID,
                        userToken,
                        model}, this.ExamConsultRequestXmlOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ExamConsultRequestXmlCompleted once the string request finishes.
        /// </summary>
        private void OnExamConsultRequestXmlOperationCompleted(object arg) {
            // Skipped entirely when no handler is attached.
            if ((this.ExamConsultRequestXmlCompleted != null)) {
                // Unpacks the completion data.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The reply string stays inside Results; the event args type reads it.
                this.ExamConsultRequestXmlCompleted(this, new ExamConsultRequestXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Fetches consultation results for an ExamConsultResultQuery and returns them as a
        /// list-result wrapper type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/ExamConsultResult", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ListResultOfExamConsultRequestWithResultInfoVZg_PRWhb ExamConsultResult(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ExamConsultResultQuery model) {
            // Synchronous round trip; a network failure or SOAP fault comes out of this call as an
            // exception.
            object[] results = this.Invoke("ExamConsultResult", new object[] {
                        userUID,
                        userToken,
                        model});
            // The cast target is the list-result wrapper named in the signature, matching the type
            // the reply was deserialized into.
            return ((ListResultOfExamConsultRequestWithResultInfoVZg_PRWhb)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void ExamConsultResultAsync(string userUID, string userToken, ExamConsultResultQuery model) {
            this.ExamConsultResultAsync(userUID, userToken, model, null);
        }
        
        /// <summary>
        /// Asynchronous result query; the list result arrives through ExamConsultResultCompleted.
        /// </summary>
        public void ExamConsultResultAsync(string userUID, string userToken, ExamConsultResultQuery model, object userState) {
            // One cached callback for all asynchronous result queries on this client.
            if ((this.ExamConsultResultOperationCompleted == null)) {
                this.ExamConsultResultOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExamConsultResultOperationCompleted);
            }
            // Arguments are in signature order: UID, token, query model.
            this.InvokeAsync("ExamConsultResult", new object[] {
                        userUID,
                        userToken,
                        model}, this.ExamConsultResultOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the asynchronous result query.
        /// </summary>
        private void OnExamConsultResultOperationCompleted(object arg) {
            // Nothing happens without a subscriber.
            if ((this.ExamConsultResultCompleted != null)) {
                // Unwraps the completion data.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes on whether the call was cancelled, so handlers should check Cancelled and
                // Error before reading the result.
                this.ExamConsultResultCompleted(this, new ExamConsultResultCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// String form of the result query; the caller builds the query text and parses the reply
        /// string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/ExamConsultResultXml", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ExamConsultResultXml(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string model) {
            // Blocks until the service replies.
            object[] results = this.Invoke("ExamConsultResultXml", new object[] {
                        userUID,
                        userToken,
                        model});
            // The reply string, or null for a nil element.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void ExamConsultResultXmlAsync(string userUID, string userToken, string model) {
            this.ExamConsultResultXmlAsync(userUID, userToken, model, null);
        }
        
        /// <summary>
        /// Asynchronous string result query, reported through ExamConsultResultXmlCompleted.
        /// </summary>
        public void ExamConsultResultXmlAsync(string userUID, string userToken, string model, object userState) {
            // Delegate created on first use and then shared.
            if ((this.ExamConsultResultXmlOperationCompleted == null)) {
                this.ExamConsultResultXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExamConsultResultXmlOperationCompleted);
            }
            // Returns immediately; the request runs in the background.
            this.InvokeAsync("ExamConsultResultXml", new object[] {
                        userUID,
                        userToken,
                        model}, this.ExamConsultResultXmlOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ExamConsultResultXmlCompleted for a finished string query.
        /// </summary>
        private void OnExamConsultResultXmlOperationCompleted(object arg) {
            // A missing subscriber means the reply is discarded.
            if ((this.ExamConsultResultXmlCompleted != null)) {
                // Cast exposes the completion fields.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds the operation-specific args from the raw completion data.
                this.ExamConsultResultXmlCompleted(this, new ExamConsultResultXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Lists consultation workflows one page at a time. The parameter is named query, and under
        /// the wrapped style that name becomes the request's child element, so renaming it changes
        /// the message sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/ExamConsultWorkflowList", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public PageResultOfExamConsultWorkflowVZg_PRWhb ExamConsultWorkflowList(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ExamConsultWorkflowQuery query) {
            // The array passes the query object as the third argument.
            object[] results = this.Invoke("ExamConsultWorkflowList", new object[] {
                        userUID,
                        userToken,
                        query});
            // The reply is read as the paged result type named in the signature.
            return ((PageResultOfExamConsultWorkflowVZg_PRWhb)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void ExamConsultWorkflowListAsync(string userUID, string userToken, ExamConsultWorkflowQuery query) {
            this.ExamConsultWorkflowListAsync(userUID, userToken, query, null);
        }
        
        /// <summary>
        /// Asynchronous workflow listing; the page arrives through
        /// ExamConsultWorkflowListCompleted.
        /// </summary>
        public void ExamConsultWorkflowListAsync(string userUID, string userToken, ExamConsultWorkflowQuery query, object userState) {
            // Lazy creation of the shared completion callback.
            if ((this.ExamConsultWorkflowListOperationCompleted == null)) {
                this.ExamConsultWorkflowListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExamConsultWorkflowListOperationCompleted);
            }
            // Argument order follows the ExamConsultWorkflowList signature.
            this.InvokeAsync("ExamConsultWorkflowList", new object[] {
                        userUID,
                        userToken,
                        query}, this.ExamConsultWorkflowListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the workflow listing.
        /// </summary>
        private void OnExamConsultWorkflowListOperationCompleted(object arg) {
            // Only raised when a handler is attached.
            if ((this.ExamConsultWorkflowListCompleted != null)) {
                // Unpacks the completion data.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The paged result stays in Results until the typed args read it.
                this.ExamConsultWorkflowListCompleted(this, new ExamConsultWorkflowListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// String form of the workflow listing. Unlike the typed form, its third parameter is named
        /// model, so its request element is model rather than query.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/ExamConsultWorkflowLis" +
            "tXml", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ExamConsultWorkflowListXml(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string model) {
            // Blocks the caller for the round trip.
            object[] results = this.Invoke("ExamConsultWorkflowListXml", new object[] {
                        userUID,
                        userToken,
                        model});
            // Single return value, or null for a nil element.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void ExamConsultWorkflowListXmlAsync(string userUID, string userToken, string model) {
            this.ExamConsultWorkflowListXmlAsync(userUID, userToken, model, null);
        }
        
        /// <summary>
        /// Asynchronous string workflow listing, reported through
        /// ExamConsultWorkflowListXmlCompleted.
        /// </summary>
        public void ExamConsultWorkflowListXmlAsync(string userUID, string userToken, string model, object userState) {
            // Shared callback created on the first call.
            if ((this.ExamConsultWorkflowListXmlOperationCompleted == null)) {
                this.ExamConsultWorkflowListXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExamConsultWorkflowListXmlOperationCompleted);
            }
            // Background request with a marshalled completion.
            this.InvokeAsync("ExamConsultWorkflowListXml", new object[] {
                        userUID,
                        userToken,
                        model}, this.ExamConsultWorkflowListXmlOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the string workflow listing.
        /// </summary>
        private void OnExamConsultWorkflowListXmlOperationCompleted(object arg) {
            // Outcome dropped when nobody listens.
            if ((this.ExamConsultWorkflowListXmlCompleted != null)) {
                // Cast to reach the completion fields.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the event with the client as sender.
                this.ExamConsultWorkflowListXmlCompleted(this, new ExamConsultWorkflowListXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Saves a consultation workflow object and returns the service's BaseResult.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/SaveExamConsultWorkfl" +
            "ow", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public BaseResult SaveExamConsultWorkflow(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ExamConsultWorkflow model) {
            // The workflow model is XML-serialized into the request; a null model is sent as a nil
            // element because of IsNullable.
            object[] results = this.Invoke("SaveExamConsultWorkflow", new object[] {
                        userUID,
                        userToken,
                        model});
            // BaseResult cast matching the declared return type.
            return ((BaseResult)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void SaveExamConsultWorkflowAsync(string userUID, string userToken, ExamConsultWorkflow model) {
            this.SaveExamConsultWorkflowAsync(userUID, userToken, model, null);
        }
        
        /// <summary>
        /// Asynchronous save, reported through SaveExamConsultWorkflowCompleted.
        /// </summary>
        public void SaveExamConsultWorkflowAsync(string userUID, string userToken, ExamConsultWorkflow model, object userState) {
            // Callback built once and reused for every asynchronous save.
            if ((this.SaveExamConsultWorkflowOperationCompleted == null)) {
                this.SaveExamConsultWorkflowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveExamConsultWorkflowOperationCompleted);
            }
            // The save is sent in the background, so the caller continues before it is known
            // whether the save succeeded.
            this.InvokeAsync("SaveExamConsultWorkflow", new object[] {
                        userUID,
                        userToken,
                        model}, this.SaveExamConsultWorkflowOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the asynchronous save.
        /// </summary>
        private void OnSaveExamConsultWorkflowOperationCompleted(object arg) {
            // Without a subscriber a failed save goes unnoticed.
            if ((this.SaveExamConsultWorkflowCompleted != null)) {
                // Unpacks the completion data.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards Error so handlers can detect a failed save.
                this.SaveExamConsultWorkflowCompleted(this, new SaveExamConsultWorkflowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// String form of the workflow save; the caller supplies the serialized workflow text.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/SaveExamConsultWorkfl" +
            "owXml", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SaveExamConsultWorkflowXml(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string model) {
            // Blocking round trip; faults are thrown from here.
            object[] results = this.Invoke("SaveExamConsultWorkflowXml", new object[] {
                        userUID,
                        userToken,
                        model});
            // The reply string, or null.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void SaveExamConsultWorkflowXmlAsync(string userUID, string userToken, string model) {
            this.SaveExamConsultWorkflowXmlAsync(userUID, userToken, model, null);
        }
        
        /// <summary>
        /// Asynchronous string save, reported through SaveExamConsultWorkflowXmlCompleted.
        /// </summary>
        public void SaveExamConsultWorkflowXmlAsync(string userUID, string userToken, string model, object userState) {
            // Delegate created on first use.
            if ((this.SaveExamConsultWorkflowXmlOperationCompleted == null)) {
                this.SaveExamConsultWorkflowXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveExamConsultWorkflowXmlOperationCompleted);
            }
            // Returns immediately.
            this.InvokeAsync("SaveExamConsultWorkflowXml", new object[] {
                        userUID,
                        userToken,
                        model}, this.SaveExamConsultWorkflowXmlOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the string save.
        /// </summary>
        private void OnSaveExamConsultWorkflowXmlOperationCompleted(object arg) {
            // Skipped when no handler is attached.
            if ((this.SaveExamConsultWorkflowXmlCompleted != null)) {
                // Cast to the protocol's completion args.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds and raises the operation's event.
                this.SaveExamConsultWorkflowXmlCompleted(this, new SaveExamConsultWorkflowXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Runs a processing step on a consultation workflow described by
        /// ProcessExamConsultWorkflowInfo.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/ProcessExamConsultWork" +
            "flow", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public BaseResult ProcessExamConsultWorkflow(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ProcessExamConsultWorkflowInfo model) {
            // Synchronous call; the BaseResult is taken from the single returned value.
            object[] results = this.Invoke("ProcessExamConsultWorkflow", new object[] {
                        userUID,
                        userToken,
                        model});
            // Cast to the declared return type.
            return ((BaseResult)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void ProcessExamConsultWorkflowAsync(string userUID, string userToken, ProcessExamConsultWorkflowInfo model) {
            this.ProcessExamConsultWorkflowAsync(userUID, userToken, model, null);
        }
        
        /// <summary>
        /// Asynchronous processing step, reported through ProcessExamConsultWorkflowCompleted.
        /// </summary>
        public void ProcessExamConsultWorkflowAsync(string userUID, string userToken, ProcessExamConsultWorkflowInfo model, object userState) {
            // Cached callback shared by all calls of this operation.
            if ((this.ProcessExamConsultWorkflowOperationCompleted == null)) {
                this.ProcessExamConsultWorkflowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProcessExamConsultWorkflowOperationCompleted);
            }
            // Background request; completion comes back through the captured context.
            this.InvokeAsync("ProcessExamConsultWorkflow", new object[] {
                        userUID,
                        userToken,
                        model}, this.ProcessExamConsultWorkflowOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the processing step.
        /// </summary>
        private void OnProcessExamConsultWorkflowOperationCompleted(object arg) {
            // Dropped without a subscriber.
            if ((this.ProcessExamConsultWorkflowCompleted != null)) {
                // Unpacks the completion data.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the typed event.
                this.ProcessExamConsultWorkflowCompleted(this, new ProcessExamConsultWorkflowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// String form of the processing step.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/ProcessExamConsultWork" +
            "flowXml", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ProcessExamConsultWorkflowXml(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string model) {
            // Blocks until the reply.
            object[] results = this.Invoke("ProcessExamConsultWorkflowXml", new object[] {
                        userUID,
                        userToken,
                        model});
            // The reply string, or null for nil.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void ProcessExamConsultWorkflowXmlAsync(string userUID, string userToken, string model) {
            this.ProcessExamConsultWorkflowXmlAsync(userUID, userToken, model, null);
        }
        
        /// <summary>
        /// Asynchronous string processing step, reported through
        /// ProcessExamConsultWorkflowXmlCompleted.
        /// </summary>
        public void ProcessExamConsultWorkflowXmlAsync(string userUID, string userToken, string model, object userState) {
            // Delegate created on first use.
            if ((this.ProcessExamConsultWorkflowXmlOperationCompleted == null)) {
                this.ProcessExamConsultWorkflowXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProcessExamConsultWorkflowXmlOperationCompleted);
            }
            // Returns at once.
            this.InvokeAsync("ProcessExamConsultWorkflowXml", new object[] {
                        userUID,
                        userToken,
                        model}, this.ProcessExamConsultWorkflowXmlOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the string processing step.
        /// </summary>
        private void OnProcessExamConsultWorkflowXmlOperationCompleted(object arg) {
            // No event without a subscriber.
            if ((this.ProcessExamConsultWorkflowXmlCompleted != null)) {
                // Cast to reach the fields.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the event with the raw results.
                this.ProcessExamConsultWorkflowXmlCompleted(this, new ProcessExamConsultWorkflowXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Stores a consultation result described by ExamConsultResultInfo.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/SaveExamConsultResultIn" +
            "fo", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public BaseResult SaveExamConsultResultInfo(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ExamConsultResultInfo model) {
            // Serializes the result model into the request and waits for the reply.
            object[] results = this.Invoke("SaveExamConsultResultInfo", new object[] {
                        userUID,
                        userToken,
                        model});
            // BaseResult read from the single returned value.
            return ((BaseResult)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void SaveExamConsultResultInfoAsync(string userUID, string userToken, ExamConsultResultInfo model) {
            this.SaveExamConsultResultInfoAsync(userUID, userToken, model, null);
        }
        
        /// <summary>
        /// Asynchronous result save, reported through SaveExamConsultResultInfoCompleted.
        /// </summary>
        public void SaveExamConsultResultInfoAsync(string userUID, string userToken, ExamConsultResultInfo model, object userState) {
            // Callback created once per client.
            if ((this.SaveExamConsultResultInfoOperationCompleted == null)) {
                this.SaveExamConsultResultInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveExamConsultResultInfoOperationCompleted);
            }
            // Background request.
            this.InvokeAsync("SaveExamConsultResultInfo", new object[] {
                        userUID,
                        userToken,
                        model}, this.SaveExamConsultResultInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the asynchronous result save.
        /// </summary>
        private void OnSaveExamConsultResultInfoOperationCompleted(object arg) {
            // Outcome lost without a subscriber.
            if ((this.SaveExamConsultResultInfoCompleted != null)) {
                // Unpacks the completion data.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the typed event.
                this.SaveExamConsultResultInfoCompleted(this, new SaveExamConsultResultInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// String form of the result save.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/SaveExamConsultResultIn" +
            "foXml", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SaveExamConsultResultInfoXml(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string model) {
            // Blocking round trip.
            object[] results = this.Invoke("SaveExamConsultResultInfoXml", new object[] {
                        userUID,
                        userToken,
                        model});
            // Reply string, or null.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void SaveExamConsultResultInfoXmlAsync(string userUID, string userToken, string model) {
            this.SaveExamConsultResultInfoXmlAsync(userUID, userToken, model, null);
        }
        
        /// <summary>
        /// Asynchronous string result save, reported through SaveExamConsultResultInfoXmlCompleted.
        /// </summary>
        public void SaveExamConsultResultInfoXmlAsync(string userUID, string userToken, string model, object userState) {
            // Delegate created on first use.
            if ((this.SaveExamConsultResultInfoXmlOperationCompleted == null)) {
                this.SaveExamConsultResultInfoXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveExamConsultResultInfoXmlOperationCompleted);
            }
            // Returns immediately.
            this.InvokeAsync("SaveExamConsultResultInfoXml", new object[] {
                        userUID,
                        userToken,
                        model}, this.SaveExamConsultResultInfoXmlOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the string result save.
        /// </summary>
        private void OnSaveExamConsultResultInfoXmlOperationCompleted(object arg) {
            // Skipped without a subscriber.
            if ((this.SaveExamConsultResultInfoXmlCompleted != null)) {
                // Cast to the completion args.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the event.
                this.SaveExamConsultResultInfoXmlCompleted(this, new SaveExamConsultResultInfoXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Notifies the service of an image change using an ImageNotifyInfo model and returns its
        /// BaseResult.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/ImageChangeNotify", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public BaseResult ImageChangeNotify(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ImageNotifyInfo model) {
            // Synchronous notification; a fault or network failure is thrown to the caller.
            object[] results = this.Invoke("ImageChangeNotify", new object[] {
                        userUID,
                        userToken,
                        model});
            // Cast to the declared return type.
            return ((BaseResult)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void ImageChangeNotifyAsync(string userUID, string userToken, ImageNotifyInfo model) {
            this.ImageChangeNotifyAsync(userUID, userToken, model, null);
        }
        
        /// <summary>
        /// Asynchronous notification, reported through ImageChangeNotifyCompleted.
        /// </summary>
        public void ImageChangeNotifyAsync(string userUID, string userToken, ImageNotifyInfo model, object userState) {
            // Callback created once and shared.
            if ((this.ImageChangeNotifyOperationCompleted == null)) {
                this.ImageChangeNotifyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImageChangeNotifyOperationCompleted);
            }
            // Background request; the caller continues before the service has acknowledged it.
            this.InvokeAsync("ImageChangeNotify", new object[] {
                        userUID,
                        userToken,
                        model}, this.ImageChangeNotifyOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the asynchronous notification.
        /// </summary>
        private void OnImageChangeNotifyOperationCompleted(object arg) {
            // Nothing is raised without a subscriber.
            if ((this.ImageChangeNotifyCompleted != null)) {
                // Unpacks the completion data.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the typed event.
                this.ImageChangeNotifyCompleted(this, new ImageChangeNotifyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// String form of the image-change notification.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/ImageChangeNotifyXml", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ImageChangeNotifyXml(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string model) {
            // Blocks until the reply arrives.
            object[] results = this.Invoke("ImageChangeNotifyXml", new object[] {
                        userUID,
                        userToken,
                        model});
            // Reply string, or null for nil.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous string notification with no user state.
        /// </summary>
        public void ImageChangeNotifyXmlAsync(string userUID, string userToken, string model) {
            // Forwards to the four-argument overload with a null userState.
            this.ImageChangeNotifyXmlAsync(userUID, userToken, model, null);
        }
    }
}

#pragma warning restore 1591
