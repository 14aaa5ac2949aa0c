/*
 * Client-side SOAP proxy for an exam service. Each operation has a blocking method that passes its
 * operation name and arguments to the base class's Invoke and casts the first element of the
 * returned array. Each also has event-based async overloads. These create one SendOrPostCallback
 * per operation on first use and pass it, with the caller's state, to InvokeAsync. When the reply
 * arrives, the handler rewraps InvokeCompletedEventArgs into a typed args object and raises the
 * matching Completed event if anyone subscribed. Operations come in pairs: one exchanges typed
 * model objects, and its Xml twin sends and receives the model as a plain string.
 */
namespace Medical.Common.TeldetiaService {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class Exam : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Events come in pairs per operation: this one carries the deserialized result object, and
        /// the one declared below it carries the same operation's reply as an XML string.
        /// </summary>
        public event GetExamDocumentInfoCompletedEventHandler GetExamDocumentInfoCompleted;
        
        public event GetExamDocumentInfoXmlCompletedEventHandler GetExamDocumentInfoXmlCompleted;
        
        public event GetOrganiztionServiceCenterListCompletedEventHandler GetOrganiztionServiceCenterListCompleted;
        
        public event GetOrganiztionServiceCenterListXmlCompletedEventHandler GetOrganiztionServiceCenterListXmlCompleted;
        
        public event ExamDiagnosisRequestCompletedEventHandler ExamDiagnosisRequestCompleted;
        
        public event ExamDiagnosisRequestXmlCompletedEventHandler ExamDiagnosisRequestXmlCompleted;
        
        public event ExamDiagnosisResultCompletedEventHandler ExamDiagnosisResultCompleted;
        
        public event ExamDiagnosisResultXmlCompletedEventHandler ExamDiagnosisResultXmlCompleted;
        
        public event ExamDiagnosisWorkflowListCompletedEventHandler ExamDiagnosisWorkflowListCompleted;
        
        public event ExamDiagnosisWorkflowListXmlCompletedEventHandler ExamDiagnosisWorkflowListXmlCompleted;
        
        public event SaveExamDiagnosisWorkflowCompletedEventHandler SaveExamDiagnosisWorkflowCompleted;
        
        public event SaveExamDiagnosisWorkflowXmlCompletedEventHandler SaveExamDiagnosisWorkflowXmlCompleted;
        
        public event ProcessExamDiagnosisWorkflowCompletedEventHandler ProcessExamDiagnosisWorkflowCompleted;
        
        public event ProcessExamDiagnosisWorkflowXmlCompletedEventHandler ProcessExamDiagnosisWorkflowXmlCompleted;
        
        public event ExamConsultRequestCompletedEventHandler ExamConsultRequestCompleted;
        
        public event ExamConsultRequestXmlCompletedEventHandler ExamConsultRequestXmlCompleted;
        
        public event ExamConsultResultCompletedEventHandler ExamConsultResultCompleted;
        
        public event ExamConsultResultXmlCompletedEventHandler ExamConsultResultXmlCompleted;
        
        public event ExamConsultWorkflowListCompletedEventHandler ExamConsultWorkflowListCompleted;
        
        public event ExamConsultWorkflowListXmlCompletedEventHandler ExamConsultWorkflowListXmlCompleted;
        
        public event SaveExamConsultWorkflowCompletedEventHandler SaveExamConsultWorkflowCompleted;
        
        public event SaveExamConsultWorkflowXmlCompletedEventHandler SaveExamConsultWorkflowXmlCompleted;
        
        public event ProcessExamConsultWorkflowCompletedEventHandler ProcessExamConsultWorkflowCompleted;
        
        public event ProcessExamConsultWorkflowXmlCompletedEventHandler ProcessExamConsultWorkflowXmlCompleted;
        
        public event SaveExamConsultResultInfoCompletedEventHandler SaveExamConsultResultInfoCompleted;
        
        public event SaveExamConsultResultInfoXmlCompletedEventHandler SaveExamConsultResultInfoXmlCompleted;
        
        public event ImageChangeNotifyCompletedEventHandler ImageChangeNotifyCompleted;
        
        public event ImageChangeNotifyXmlCompletedEventHandler ImageChangeNotifyXmlCompleted;
        
        public event FilmChangeNotifyCompletedEventHandler FilmChangeNotifyCompleted;
        
        public event FilmChangeNotifyXmlCompletedEventHandler FilmChangeNotifyXmlCompleted;
        
        public event UpdateScheduleReceiptPrintInfoCompletedEventHandler UpdateScheduleReceiptPrintInfoCompleted;
        
        public event UpdateScheduleReceiptPrintInfoXmlCompletedEventHandler UpdateScheduleReceiptPrintInfoXmlCompleted;
        
        /// <summary>
        /// The attribute fixes the SOAPAction header and the namespaces of the wrapper elements.
        /// Literal use with Wrapped style puts the three parameters as child elements of a single
        /// request element, so their names must match the service's schema. IsNullable on the
        /// return lets an xsi:nil reply map to null.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/OrderNew", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public BaseResult OrderNew(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] OrderNew model) {
            // Blocks the calling thread until the reply arrives or the timeout passes, and a SOAP
            // fault surfaces as a SoapException rather than as a result. userToken and model are
            // marked IsNullable, so a null value goes out as an explicit nil element, whereas a
            // null userUID is simply left out of the request.
            object[] results = this.Invoke("OrderNew", new object[] {
                        userUID,
                        userToken,
                        model});
            // With no out or ref parameters, the reply array holds just the return value at index
            // 0. For example, a reply carrying one BaseResult yields a one-element array, and this
            // cast unwraps it, giving null if the service sent nil.
            return ((BaseResult)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that starts the call with a null user state; the result comes back
        /// only through OrderNewCompleted, never as a return value.
        /// </summary>
        public void OrderNewAsync(string userUID, string userToken, OrderNew model) {
            this.OrderNewAsync(userUID, userToken, model, null);
        }
        
        /// <summary>
        /// Returns immediately; userState travels untouched through the call and comes back in the
        /// event args, so a caller with several calls in flight can tell the replies apart.
        /// </summary>
        public void OrderNewAsync(string userUID, string userToken, OrderNew model, object userState) {
            // The callback delegate is built on first use and cached in the field, so repeated
            // async calls reuse one instance instead of allocating a new delegate each time.
            if ((this.OrderNewOperationCompleted == null)) {
                this.OrderNewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOrderNewOperationCompleted);
            }
            // InvokeAsync captures the caller's synchronization context when it starts. The
            // completion callback, and hence the event, therefore runs on that context, such as a
            // UI thread, rather than on the network thread.
            this.InvokeAsync("OrderNew", new object[] {
                        userUID,
                        userToken,
                        model}, this.OrderNewOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the InvokeCompletedEventArgs that the base class posts back once the reply, a
        /// fault or a cancellation is known.
        /// </summary>
        private void OnOrderNewOperationCompleted(object arg) {
            // Checking for subscribers first means that with no handler attached, the outcome,
            // including any error, is dropped silently.
            if ((this.OrderNewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied across unchanged, so the
                // typed args see the same reply array that the synchronous path would have cast.
                this.OrderNewCompleted(this, new OrderNewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Xml twin of OrderNew: it has the same three-parameter wrapped shape but its own
        /// SOAPAction, and the model travels as a single string rather than a serialized OrderNew
        /// object.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/OrderNewXml", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OrderNewXml(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string model) {
            // The model string is written as text content of its element, so any XML markup inside
            // it is escaped by the serializer rather than embedded as child elements; the caller
            // builds and parses the payload itself.
            object[] results = this.Invoke("OrderNewXml", new object[] {
                        userUID,
                        userToken,
                        model});
            // The reply is returned as the raw string the service sent, with no parsing here; a
            // nil reply comes back as null.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state; completion is reported only through
        /// OrderNewXmlCompleted.
        /// </summary>
        public void OrderNewXmlAsync(string userUID, string userToken, string model) {
            this.OrderNewXmlAsync(userUID, userToken, model, null);
        }
        
        public void OrderNewXmlAsync(string userUID, string userToken, string model, object userState) {
            // Uses the same lazy, cached delegate scheme as the typed overload, but with its own
            // field, so the two variants never share a callback.
            if ((this.OrderNewXmlOperationCompleted == null)) {
                this.OrderNewXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOrderNewXmlOperationCompleted);
            }
            this.InvokeAsync("OrderNewXml", new object[] {
                        userUID,
                        userToken,
                        model}, this.OrderNewXmlOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the Xml event, not OrderNewCompleted, so subscribers to the typed event are not
        /// told about string-based calls.
        /// </summary>
        private void OnOrderNewXmlOperationCompleted(object arg) {
            if ((this.OrderNewXmlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OrderNewXmlCompleted(this, new OrderNewXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Cancel follows the same wrapped literal contract; only the SOAPAction, wrapper element
        /// name and model type differ from OrderNew.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/OrderCancel", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public BaseResult OrderCancel(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] OrderCancel model) {
            // Synchronous cancel that blocks until the service answers. A failed cancel is thrown
            // as an exception here, while the async path reports it as Error on the event args.
            object[] results = this.Invoke("OrderCancel", new object[] {
                        userUID,
                        userToken,
                        model});
            // Index 0 holds the single BaseResult the reply carries, or null for a nil reply.
            return ((BaseResult)(results[0]));
        }
        
        public void OrderCancelAsync(string userUID, string userToken, OrderCancel model) {
            this.OrderCancelAsync(userUID, userToken, model, null);
        }
        
        /// <summary>
        /// userState is passed straight to InvokeAsync; the delegate field is filled once and
        /// reused by later cancels.
        /// </summary>
        public void OrderCancelAsync(string userUID, string userToken, OrderCancel model, object userState) {
            if ((this.OrderCancelOperationCompleted == null)) {
                this.OrderCancelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOrderCancelOperationCompleted);
            }
            this.InvokeAsync("OrderCancel", new object[] {
                        userUID,
                        userToken,
                        model}, this.OrderCancelOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the finished invocation in OrderCancelCompletedEventArgs; if no handler is
        /// attached, the result is discarded.
        /// </summary>
        private void OnOrderCancelOperationCompleted(object arg) {
            if ((this.OrderCancelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OrderCancelCompleted(this, new OrderCancelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// String-payload cancel; the model argument is an XML string built by the caller.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/OrderCancelXml", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OrderCancelXml(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string model) {
            object[] results = this.Invoke("OrderCancelXml", new object[] {
                        userUID,
                        userToken,
                        model});
            // Returns the service's reply text untouched, or null when the reply element is nil.
            return ((string)(results[0]));
        }
        
        public void OrderCancelXmlAsync(string userUID, string userToken, string model) {
            this.OrderCancelXmlAsync(userUID, userToken, model, null);
        }
        
        /// <summary>
        /// Mirrors OrderCancelAsync but uses the Xml operation name and its own cached callback.
        /// </summary>
        public void OrderCancelXmlAsync(string userUID, string userToken, string model, object userState) {
            if ((this.OrderCancelXmlOperationCompleted == null)) {
                this.OrderCancelXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOrderCancelXmlOperationCompleted);
            }
            this.InvokeAsync("OrderCancelXml", new object[] {
                        userUID,
                        userToken,
                        model}, this.OrderCancelXmlOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises only the Xml cancel event.
        /// </summary>
        private void OnOrderCancelXmlOperationCompleted(object arg) {
            if ((this.OrderCancelXmlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OrderCancelXmlCompleted(this, new OrderCancelXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Status-change operation, using the same header, body and namespace scheme as the order
        /// calls above.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/OrderStatusChange", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public BaseResult OrderStatusChange(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] OrderStatusChange model) {
            // Invoke serializes the array positionally against this method's parameters, so the
            // values must stay in signature order; reordering them would pair values with the
            // wrong element names.
            object[] results = this.Invoke("OrderStatusChange", new object[] {
                        userUID,
                        userToken,
                        model});
            // Unwraps the single BaseResult from the reply array.
            return ((BaseResult)(results[0]));
        }
        
        public void OrderStatusChangeAsync(string userUID, string userToken, OrderStatusChange model) {
            this.OrderStatusChangeAsync(userUID, userToken, model, null);
        }
        
        /// <summary>
        /// Starts the status change without blocking; the outcome arrives through
        /// OrderStatusChangeCompleted together with userState.
        /// </summary>
        public void OrderStatusChangeAsync(string userUID, string userToken, OrderStatusChange model, object userState) {
            if ((this.OrderStatusChangeOperationCompleted == null)) {
                this.OrderStatusChangeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOrderStatusChangeOperationCompleted);
            }
            this.InvokeAsync("OrderStatusChange", new object[] {
                        userUID,
                        userToken,
                        model}, this.OrderStatusChangeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the base class args into the typed status-change args, but only when a
        /// subscriber exists.
        /// </summary>
        private void OnOrderStatusChangeOperationCompleted(object arg) {
            if ((this.OrderStatusChangeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OrderStatusChangeCompleted(this, new OrderStatusChangeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// String-based status change; the caller supplies the XML model text.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/OrderStatusChangeXml", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OrderStatusChangeXml(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string model) {
            object[] results = this.Invoke("OrderStatusChangeXml", new object[] {
                        userUID,
                        userToken,
                        model});
            return ((string)(results[0]));
        }
        
        public void OrderStatusChangeXmlAsync(string userUID, string userToken, string model) {
            this.OrderStatusChangeXmlAsync(userUID, userToken, model, null);
        }
        
        /// <summary>
        /// Same deferred callback setup, tracked in a field separate from the typed status-change
        /// call.
        /// </summary>
        public void OrderStatusChangeXmlAsync(string userUID, string userToken, string model, object userState) {
            if ((this.OrderStatusChangeXmlOperationCompleted == null)) {
                this.OrderStatusChangeXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOrderStatusChangeXmlOperationCompleted);
            }
            this.InvokeAsync("OrderStatusChangeXml", new object[] {
                        userUID,
                        userToken,
                        model}, this.OrderStatusChangeXmlOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the Xml status-change event only.
        /// </summary>
        private void OnOrderStatusChangeXmlOperationCompleted(object arg) {
            if ((this.OrderStatusChangeXmlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OrderStatusChangeXmlCompleted(this, new OrderStatusChangeXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Schedule request query: unlike the commands above, it returns a list result wrapper
        /// rather than a BaseResult.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/GetScheduleExamRequestList", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ListResultOfPatientVisitExam50dN0FQm GetScheduleExamRequestList(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ScheduleExamRequestQuery model) {
            // The ScheduleExamRequestQuery is serialized as the model element; a null query goes
            // out as nil, leaving the service to decide what an absent filter means.
            object[] results = this.Invoke("GetScheduleExamRequestList", new object[] {
                        userUID,
                        userToken,
                        model});
            // Unwraps the list result, which is null if the service answered with nil.
            return ((ListResultOfPatientVisitExam50dN0FQm)(results[0]));
        }
        
        public void GetScheduleExamRequestListAsync(string userUID, string userToken, ScheduleExamRequestQuery model) {
            this.GetScheduleExamRequestListAsync(userUID, userToken, model, null);
        }
        
        /// <summary>
        /// Non-blocking query; the result list arrives in
        /// GetScheduleExamRequestListCompletedEventArgs along with the caller's state.
        /// </summary>
        public void GetScheduleExamRequestListAsync(string userUID, string userToken, ScheduleExamRequestQuery model, object userState) {
            if ((this.GetScheduleExamRequestListOperationCompleted == null)) {
                this.GetScheduleExamRequestListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetScheduleExamRequestListOperationCompleted);
            }
            this.InvokeAsync("GetScheduleExamRequestList", new object[] {
                        userUID,
                        userToken,
                        model}, this.GetScheduleExamRequestListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps and raises the list-query event when it has handlers.
        /// </summary>
        private void OnGetScheduleExamRequestListOperationCompleted(object arg) {
            if ((this.GetScheduleExamRequestListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetScheduleExamRequestListCompleted(this, new GetScheduleExamRequestListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Xml form of the schedule query; both the query and the returned list travel as strings.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/GetScheduleExamRequestListXml", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string GetScheduleExamRequestListXml(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string model) {
            object[] results = this.Invoke("GetScheduleExamRequestListXml", new object[] {
                        userUID,
                        userToken,
                        model});
            // Returns the list as XML text for the caller to parse.
            return ((string)(results[0]));
        }
        
        public void GetScheduleExamRequestListXmlAsync(string userUID, string userToken, string model) {
            this.GetScheduleExamRequestListXmlAsync(userUID, userToken, model, null);
        }
        
        /// <summary>
        /// Uses a separate cached callback, so typed and string list queries each report to their
        /// own event.
        /// </summary>
        public void GetScheduleExamRequestListXmlAsync(string userUID, string userToken, string model, object userState) {
            if ((this.GetScheduleExamRequestListXmlOperationCompleted == null)) {
                this.GetScheduleExamRequestListXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetScheduleExamRequestListXmlOperationCompleted);
            }
            this.InvokeAsync("GetScheduleExamRequestListXml", new object[] {
                        userUID,
                        userToken,
                        model}, this.GetScheduleExamRequestListXmlOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the Xml list event only.
        /// </summary>
        private void OnGetScheduleExamRequestListXmlOperationCompleted(object arg) {
            if ((this.GetScheduleExamRequestListXmlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetScheduleExamRequestListXmlCompleted(this, new GetScheduleExamRequestListXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Arrangement query; the result is a model wrapper around one arrangement info object
        /// rather than a list.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/GetExamRequestScheduleArrange", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ModelResultOfExamRequestScheduleArrangeResultInfoVZg_PRWhb GetExamRequestScheduleArrange(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ExamRequestScheduleArrangeQuery model) {
            // Blocks like the other synchronous calls; the query object becomes the model element
            // of the request.
            object[] results = this.Invoke("GetExamRequestScheduleArrange", new object[] {
                        userUID,
                        userToken,
                        model});
            // Unwraps the model result from index 0, or null for a nil reply.
            return ((ModelResultOfExamRequestScheduleArrangeResultInfoVZg_PRWhb)(results[0]));
        }
        
        /// <summary>
        /// Starts the arrangement query with a null user state by forwarding to the overload that
        /// also takes one.
        /// </summary>
        public void GetExamRequestScheduleArrangeAsync(string userUID, string userToken, ExamRequestScheduleArrangeQuery model) {
            this.GetExamRequestScheduleArrangeAsync(userUID, userToken, model, null);
        }
    }
}
