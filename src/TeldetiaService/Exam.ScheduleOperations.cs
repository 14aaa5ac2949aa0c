/*
 * Client-side proxy operations send exam scheduling calls to a SOAP web service through the
 * SoapHttpClientProtocol base: querying arrangements, submitting single or multiple schedule
 * requests, cancelling, and reading results and schedule lists. Most operations come as a blocking
 * method that calls Invoke and casts element 0, a three-argument async overload forwarding a null
 * userState, a four-argument overload that lazily caches a SendOrPostCallback and calls
 * InvokeAsync, and a private handler that raises the matching Completed event. Xml-suffixed
 * operations pass model and result as plain strings. Cached callbacks and Completed events are
 * per-instance state shared by every async call to one operation.
 */
namespace Medical.Common.TeldetiaService {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;


    public partial class Exam : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Starts the call without blocking. The SOAP request runs in the background and the
        /// outcome arrives later through GetExamRequestScheduleArrangeCompleted. userState comes
        /// back unchanged in the event args, so a handler can tell overlapping calls apart, and the
        /// same object identifies the call to CancelAsync.
        /// </summary>
        public void GetExamRequestScheduleArrangeAsync(string userUID, string userToken, ExamRequestScheduleArrangeQuery model, object userState) {
            // The completion delegate is created on first use and kept in the field, so later
            // calls on this proxy reuse one instance instead of allocating a new delegate each
            // time.
            if ((this.GetExamRequestScheduleArrangeOperationCompleted == null)) {
                this.GetExamRequestScheduleArrangeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExamRequestScheduleArrangeOperationCompleted);
            }
            // The base class looks this operation name up among the class's methods to find the
            // SOAP metadata, so it must match a method name exactly. The array must follow the web
            // method's parameter order: userUID, userToken, model.
            this.InvokeAsync("GetExamRequestScheduleArrange", new object[] {
                        userUID,
                        userToken,
                        model}, this.GetExamRequestScheduleArrangeOperationCompleted, userState);
        }

        /// <summary>
        /// Receives control from the base class when the background call ends. Because it is passed
        /// as a SendOrPostCallback, it runs on the synchronization context captured when
        /// InvokeAsync was called, for example the UI thread of a Windows Forms app.
        /// </summary>
        private void OnGetExamRequestScheduleArrangeOperationCompleted(object arg) {
            // If nothing is subscribed, the outcome is dropped silently, including any error.
            // Nothing is thrown back to whoever started the async call.
            if ((this.GetExamRequestScheduleArrangeCompleted != null)) {
                // The base class hands an InvokeCompletedEventArgs to this callback, so the cast
                // matches what InvokeAsync delivers.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is the raw response array with the return value at index 0. Error and
                // Cancelled are forwarded as well, so a handler should check them before reading
                // the result.
                this.GetExamRequestScheduleArrangeCompleted(this, new GetExamRequestScheduleArrangeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Document/literal, wrapped binding. The first string is sent as the SOAPAction header,
        /// and the three parameters travel inside one element named after the operation in the
        /// request namespace. The response is read from the same namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/GetExamRequestScheduleArrangeXml", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string GetExamRequestScheduleArrangeXml(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string model) {
            // Invoke blocks the calling thread until the response arrives or the call fails. A
            // SOAP fault from the server surfaces as a SoapException and a transport failure as a
            // WebException, so neither case reaches the return.
            object[] results = this.Invoke("GetExamRequestScheduleArrangeXml", new object[] {
                        userUID,
                        userToken,
                        model});
            // There are no out or ref parameters, so the response array holds only the return
            // value at index 0. A nil response yields null, which the cast passes through.
            return ((string)(results[0]));
        }

        /// <summary>
        /// This overload passes null as userState, so the completed event args carry no caller
        /// token and CancelAsync cannot single this call out.
        /// </summary>
        public void GetExamRequestScheduleArrangeXmlAsync(string userUID, string userToken, string model) {
            this.GetExamRequestScheduleArrangeXmlAsync(userUID, userToken, model, null);
        }

        /// <summary>
        /// Same flow as the typed arrangement query, but model is sent as a string. Building and
        /// parsing that text is left to the caller, and completion is reported through
        /// GetExamRequestScheduleArrangeXmlCompleted.
        /// </summary>
        public void GetExamRequestScheduleArrangeXmlAsync(string userUID, string userToken, string model, object userState) {
            // The delegate is built lazily here as well, and the cached instance is shared by
            // every later Xml arrangement call on this proxy.
            if ((this.GetExamRequestScheduleArrangeXmlOperationCompleted == null)) {
                this.GetExamRequestScheduleArrangeXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExamRequestScheduleArrangeXmlOperationCompleted);
            }
            // The operation name passed here is GetExamRequestScheduleArrangeXml, so the SOAP
            // metadata comes from the blocking method of that name.
            this.InvokeAsync("GetExamRequestScheduleArrangeXml", new object[] {
                        userUID,
                        userToken,
                        model}, this.GetExamRequestScheduleArrangeXmlOperationCompleted, userState);
        }

        /// <summary>
        /// Runs on the captured context once the Xml arrangement call ends. A missing subscriber
        /// means the string result and any error are discarded.
        /// </summary>
        private void OnGetExamRequestScheduleArrangeXmlOperationCompleted(object arg) {
            if ((this.GetExamRequestScheduleArrangeXmlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event args receive the full Results array, and the string result sits at
                // index 0.
                this.GetExamRequestScheduleArrangeXmlCompleted(this, new GetExamRequestScheduleArrangeXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The action text is split across two literals that the compiler joins. The SOAPAction
        /// header sent is their concatenation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/GetExamRequestScheduleArrangeM" +
            "ultiple", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ListResultOfExamRequestScheduleArrangeResultInfoVZg_PRWhb GetExamRequestScheduleArrangeMultiple(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ExamRequestScheduleArrangeQueryMultiple model) {
            // The call blocks until the batch arrangement query answers. Faults and transport
            // errors propagate as exceptions rather than as a null result.
            object[] results = this.Invoke("GetExamRequestScheduleArrangeMultiple", new object[] {
                        userUID,
                        userToken,
                        model});
            // The cast matches the declared return type the serializer used to read the response.
            // A nil element gives null here instead of an empty list.
            return ((ListResultOfExamRequestScheduleArrangeResultInfoVZg_PRWhb)(results[0]));
        }

        /// <summary>
        /// Forwards to the four-argument overload with null userState. Completion then goes through
        /// GetExamRequestScheduleArrangeMultipleCompleted.
        /// </summary>
        public void GetExamRequestScheduleArrangeMultipleAsync(string userUID, string userToken, ExamRequestScheduleArrangeQueryMultiple model) {
            this.GetExamRequestScheduleArrangeMultipleAsync(userUID, userToken, model, null);
        }

        /// <summary>
        /// Non-blocking form of the batch arrangement query. The typed model is serialized on the
        /// background call, not here, so changes made to it before the request goes out may be
        /// sent.
        /// </summary>
        public void GetExamRequestScheduleArrangeMultipleAsync(string userUID, string userToken, ExamRequestScheduleArrangeQueryMultiple model, object userState) {
            // The callback for this operation is created once per proxy and reused by later calls.
            if ((this.GetExamRequestScheduleArrangeMultipleOperationCompleted == null)) {
                this.GetExamRequestScheduleArrangeMultipleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExamRequestScheduleArrangeMultipleOperationCompleted);
            }
            // Starts the call and returns at once. The outcome reaches
            // OnGetExamRequestScheduleArrangeMultipleOperationCompleted through the cached
            // delegate.
            this.InvokeAsync("GetExamRequestScheduleArrangeMultiple", new object[] {
                        userUID,
                        userToken,
                        model}, this.GetExamRequestScheduleArrangeMultipleOperationCompleted, userState);
        }

        /// <summary>
        /// Converts the generic completion data into the typed event args for the batch arrangement
        /// query, but only when a handler is attached.
        /// </summary>
        private void OnGetExamRequestScheduleArrangeMultipleOperationCompleted(object arg) {
            if ((this.GetExamRequestScheduleArrangeMultipleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error, Cancelled and UserState are copied through, so a handler can match the
                // result to its call and detect failure.
                this.GetExamRequestScheduleArrangeMultipleCompleted(this, new GetExamRequestScheduleArrangeMultipleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Wrapped literal binding again, with the action split over two literals. Both parameters
        /// and the result are strings.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/GetExamRequestScheduleArrangeM" +
            "ultipleXml", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string GetExamRequestScheduleArrangeMultipleXml(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string model) {
            // Blocking call. The server's string reply is the only element of the returned array.
            object[] results = this.Invoke("GetExamRequestScheduleArrangeMultipleXml", new object[] {
                        userUID,
                        userToken,
                        model});
            // The result is returned as sent. Parsing the text into structured data is up to the
            // caller.
            return ((string)(results[0]));
        }

        /// <summary>
        /// Null userState overload for the Xml batch arrangement query.
        /// </summary>
        public void GetExamRequestScheduleArrangeMultipleXmlAsync(string userUID, string userToken, string model) {
            this.GetExamRequestScheduleArrangeMultipleXmlAsync(userUID, userToken, model, null);
        }

        /// <summary>
        /// Lazily caches the completion delegate, then starts
        /// GetExamRequestScheduleArrangeMultipleXml in the background with the three arguments in
        /// wire order.
        /// </summary>
        public void GetExamRequestScheduleArrangeMultipleXmlAsync(string userUID, string userToken, string model, object userState) {
            // The null check keeps one delegate per proxy for this operation, so repeated calls do
            // not rebuild it.
            if ((this.GetExamRequestScheduleArrangeMultipleXmlOperationCompleted == null)) {
                this.GetExamRequestScheduleArrangeMultipleXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExamRequestScheduleArrangeMultipleXmlOperationCompleted);
            }
            // userState is passed on so CancelAsync and the completed event can identify this
            // particular call.
            this.InvokeAsync("GetExamRequestScheduleArrangeMultipleXml", new object[] {
                        userUID,
                        userToken,
                        model}, this.GetExamRequestScheduleArrangeMultipleXmlOperationCompleted, userState);
        }

        /// <summary>
        /// Raised on the captured synchronization context. If nothing is attached to
        /// GetExamRequestScheduleArrangeMultipleXmlCompleted, the reply is lost.
        /// </summary>
        private void OnGetExamRequestScheduleArrangeMultipleXmlOperationCompleted(object arg) {
            if ((this.GetExamRequestScheduleArrangeMultipleXmlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the raw completion data into the operation's own event args type and
                // raises the event with this proxy as sender.
                this.GetExamRequestScheduleArrangeMultipleXmlCompleted(this, new GetExamRequestScheduleArrangeMultipleXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Submits one ScheduleRequestInfo. The same ModelResultOfScheduleResultInfoVZg_PRWhb
        /// wrapper comes back from GetExamRequestScheduleResult, so callers of both can share
        /// result handling.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/ScheduleRequest", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ModelResultOfScheduleResultInfoVZg_PRWhb ScheduleRequest(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ScheduleRequestInfo model) {
            // Blocks until the server has handled the schedule request. A SOAP fault surfaces as a
            // SoapException.
            object[] results = this.Invoke("ScheduleRequest", new object[] {
                        userUID,
                        userToken,
                        model});
            // Index 0 holds the wrapper, or null if the response element was nil.
            return ((ModelResultOfScheduleResultInfoVZg_PRWhb)(results[0]));
        }

        /// <summary>
        /// Null userState overload. Completion arrives through ScheduleRequestCompleted.
        /// </summary>
        public void ScheduleRequestAsync(string userUID, string userToken, ScheduleRequestInfo model) {
            this.ScheduleRequestAsync(userUID, userToken, model, null);
        }

        /// <summary>
        /// Non-blocking submission of one schedule request. Several calls may be in flight on one
        /// proxy, each told apart by its userState.
        /// </summary>
        public void ScheduleRequestAsync(string userUID, string userToken, ScheduleRequestInfo model, object userState) {
            // The callback is built once here and shared by every later ScheduleRequest async call
            // on this instance.
            if ((this.ScheduleRequestOperationCompleted == null)) {
                this.ScheduleRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnScheduleRequestOperationCompleted);
            }
            // Posts the ScheduleRequest operation in the background and returns without waiting
            // for the server.
            this.InvokeAsync("ScheduleRequest", new object[] {
                        userUID,
                        userToken,
                        model}, this.ScheduleRequestOperationCompleted, userState);
        }

        /// <summary>
        /// Invoked through the cached delegate after the background ScheduleRequest ends. It
        /// forwards nothing if no handler is attached.
        /// </summary>
        private void OnScheduleRequestOperationCompleted(object arg) {
            if ((this.ScheduleRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args carry the raw Results array, whose index 0 is the wrapper object.
                this.ScheduleRequestCompleted(this, new ScheduleRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// String counterpart of ScheduleRequest. The model goes out as text and the reply comes
        /// back as text.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/ScheduleRequestXml", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScheduleRequestXml(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string model) {
            // Synchronous call. Errors are thrown, not returned in the string.
            object[] results = this.Invoke("ScheduleRequestXml", new object[] {
                        userUID,
                        userToken,
                        model});
            // The returned string is the server's reply unchanged, or null for a nil element.
            return ((string)(results[0]));
        }

        /// <summary>
        /// Null userState overload for the Xml schedule request.
        /// </summary>
        public void ScheduleRequestXmlAsync(string userUID, string userToken, string model) {
            this.ScheduleRequestXmlAsync(userUID, userToken, model, null);
        }

        /// <summary>
        /// Caches the completion delegate on first use, then starts ScheduleRequestXml in the
        /// background.
        /// </summary>
        public void ScheduleRequestXmlAsync(string userUID, string userToken, string model, object userState) {
            if ((this.ScheduleRequestXmlOperationCompleted == null)) {
                this.ScheduleRequestXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnScheduleRequestXmlOperationCompleted);
            }
            // Argument order matches the blocking ScheduleRequestXml signature that supplies this
            // operation's SOAP metadata.
            this.InvokeAsync("ScheduleRequestXml", new object[] {
                        userUID,
                        userToken,
                        model}, this.ScheduleRequestXmlOperationCompleted, userState);
        }

        /// <summary>
        /// Raised after ScheduleRequestXml completes in the background. It is skipped when
        /// ScheduleRequestXmlCompleted has no subscriber.
        /// </summary>
        private void OnScheduleRequestXmlOperationCompleted(object arg) {
            if ((this.ScheduleRequestXmlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled travel with the string result, so the handler decides
                // whether the reply can be used.
                this.ScheduleRequestXmlCompleted(this, new ScheduleRequestXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// This is separate from the ScheduleRequestAsync overloads. Those start the
        /// ScheduleRequest operation, while this one starts the operation named
        /// ScheduleRequestAsync1 and reports through ScheduleRequestAsync1Completed.
        /// </summary>
        public void ScheduleRequestAsync1Async(string userUID, string userToken, ScheduleRequestInfo model) {
            this.ScheduleRequestAsync1Async(userUID, userToken, model, null);
        }

        /// <summary>
        /// Same lazy-callback and InvokeAsync sequence as the other async methods, with a typed
        /// ScheduleRequestInfo model.
        /// </summary>
        public void ScheduleRequestAsync1Async(string userUID, string userToken, ScheduleRequestInfo model, object userState) {
            // ScheduleRequestAsync1OperationCompleted is its own field, so this operation's
            // completions never go through ScheduleRequestCompleted.
            if ((this.ScheduleRequestAsync1OperationCompleted == null)) {
                this.ScheduleRequestAsync1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnScheduleRequestAsync1OperationCompleted);
            }
            // The operation name string differs from the C# method name. The base class resolves
            // the SOAP details by the string.
            this.InvokeAsync("ScheduleRequestAsync1", new object[] {
                        userUID,
                        userToken,
                        model}, this.ScheduleRequestAsync1OperationCompleted, userState);
        }

        /// <summary>
        /// Completion path for ScheduleRequestAsync1. It has the same null-subscriber rule as the
        /// others.
        /// </summary>
        private void OnScheduleRequestAsync1OperationCompleted(object arg) {
            if ((this.ScheduleRequestAsync1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds ScheduleRequestAsync1CompletedEventArgs from the generic completion data
                // and raises the event.
                this.ScheduleRequestAsync1Completed(this, new ScheduleRequestAsync1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Blocking call despite "Async" in its name: Invoke waits for the response. The
        /// non-blocking form is ScheduleRequestAsyncXmlAsync.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/ScheduleRequestAsyncXml", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScheduleRequestAsyncXml(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string model) {
            // The thread is held until the ScheduleRequestAsyncXml reply arrives or an exception
            // is thrown.
            object[] results = this.Invoke("ScheduleRequestAsyncXml", new object[] {
                        userUID,
                        userToken,
                        model});
            // The string reply is returned unparsed.
            return ((string)(results[0]));
        }

        /// <summary>
        /// Null userState overload. Results arrive through ScheduleRequestAsyncXmlCompleted.
        /// </summary>
        public void ScheduleRequestAsyncXmlAsync(string userUID, string userToken, string model) {
            this.ScheduleRequestAsyncXmlAsync(userUID, userToken, model, null);
        }

        /// <summary>
        /// Starts ScheduleRequestAsyncXml in the background after making sure its completion
        /// delegate exists.
        /// </summary>
        public void ScheduleRequestAsyncXmlAsync(string userUID, string userToken, string model, object userState) {
            if ((this.ScheduleRequestAsyncXmlOperationCompleted == null)) {
                this.ScheduleRequestAsyncXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnScheduleRequestAsyncXmlOperationCompleted);
            }
            // The userState passed here is the key CancelAsync uses to find and cancel this call.
            this.InvokeAsync("ScheduleRequestAsyncXml", new object[] {
                        userUID,
                        userToken,
                        model}, this.ScheduleRequestAsyncXmlOperationCompleted, userState);
        }

        /// <summary>
        /// Runs when ScheduleRequestAsyncXml finishes. The outcome is dropped if nobody listens.
        /// </summary>
        private void OnScheduleRequestAsyncXmlOperationCompleted(object arg) {
            if ((this.ScheduleRequestAsyncXmlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ScheduleRequestAsyncXmlCompleted(this, new ScheduleRequestAsyncXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Submits a ScheduleRequestMultipleInfo and returns a list result. The serializer maps the
        /// batch request and list by their declared types.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/ScheduleRequestMultiple", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ListResultOfScheduleResultInfoVZg_PRWhb ScheduleRequestMultiple(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ScheduleRequestMultipleInfo model) {
            // Blocks for the whole batch. One SOAP fault makes the call throw, so no partial list
            // is returned.
            object[] results = this.Invoke("ScheduleRequestMultiple", new object[] {
                        userUID,
                        userToken,
                        model});
            // A nil response yields null, not an empty list, so callers should check before
            // iterating.
            return ((ListResultOfScheduleResultInfoVZg_PRWhb)(results[0]));
        }

        /// <summary>
        /// Null userState overload for the batch schedule request.
        /// </summary>
        public void ScheduleRequestMultipleAsync(string userUID, string userToken, ScheduleRequestMultipleInfo model) {
            this.ScheduleRequestMultipleAsync(userUID, userToken, model, null);
        }

        /// <summary>
        /// Background form of ScheduleRequestMultiple. Completion is reported through
        /// ScheduleRequestMultipleCompleted.
        /// </summary>
        public void ScheduleRequestMultipleAsync(string userUID, string userToken, ScheduleRequestMultipleInfo model, object userState) {
            // One cached delegate per proxy serves all batch schedule calls.
            if ((this.ScheduleRequestMultipleOperationCompleted == null)) {
                this.ScheduleRequestMultipleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnScheduleRequestMultipleOperationCompleted);
            }
            // Argument order follows the ScheduleRequestMultiple signature: userUID, userToken,
            // model.
            this.InvokeAsync("ScheduleRequestMultiple", new object[] {
                        userUID,
                        userToken,
                        model}, this.ScheduleRequestMultipleOperationCompleted, userState);
        }

        /// <summary>
        /// Turns the completion data into ScheduleRequestMultipleCompletedEventArgs when a handler
        /// is attached.
        /// </summary>
        private void OnScheduleRequestMultipleOperationCompleted(object arg) {
            if ((this.ScheduleRequestMultipleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ScheduleRequestMultipleCompleted(this, new ScheduleRequestMultipleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// String counterpart of the batch schedule request, with the same wrapped literal binding.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/ScheduleRequestMultipleXml", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScheduleRequestMultipleXml(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string model) {
            // Synchronous call. Transport and SOAP errors are thrown.
            object[] results = this.Invoke("ScheduleRequestMultipleXml", new object[] {
                        userUID,
                        userToken,
                        model});
            // The string at index 0 is the server's reply as received.
            return ((string)(results[0]));
        }

        /// <summary>
        /// Null userState overload for the Xml batch schedule request.
        /// </summary>
        public void ScheduleRequestMultipleXmlAsync(string userUID, string userToken, string model) {
            this.ScheduleRequestMultipleXmlAsync(userUID, userToken, model, null);
        }

        /// <summary>
        /// Lazily creates the callback for ScheduleRequestMultipleXml, then starts the call without
        /// waiting.
        /// </summary>
        public void ScheduleRequestMultipleXmlAsync(string userUID, string userToken, string model, object userState) {
            if ((this.ScheduleRequestMultipleXmlOperationCompleted == null)) {
                this.ScheduleRequestMultipleXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnScheduleRequestMultipleXmlOperationCompleted);
            }
            // The operation name must match the blocking ScheduleRequestMultipleXml method for the
            // base class to find its metadata.
            this.InvokeAsync("ScheduleRequestMultipleXml", new object[] {
                        userUID,
                        userToken,
                        model}, this.ScheduleRequestMultipleXmlOperationCompleted, userState);
        }

        /// <summary>
        /// Completion handler for the Xml batch schedule request. It does nothing without a
        /// subscriber.
        /// </summary>
        private void OnScheduleRequestMultipleXmlOperationCompleted(object arg) {
            if ((this.ScheduleRequestMultipleXmlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ScheduleRequestMultipleXmlCompleted(this, new ScheduleRequestMultipleXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Cancels a schedule described by ScheduleCancelRequestInfo. The reply is a BaseResult,
        /// not a typed model wrapper.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/ScheduleCancel", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public BaseResult ScheduleCancel(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ScheduleCancelRequestInfo model) {
            // Blocks until the cancellation has been answered. Failures are thrown as exceptions.
            object[] results = this.Invoke("ScheduleCancel", new object[] {
                        userUID,
                        userToken,
                        model});
            // The BaseResult at index 0 may be null if the server returns a nil element.
            return ((BaseResult)(results[0]));
        }

        /// <summary>
        /// Null userState overload. Completion arrives through ScheduleCancelCompleted.
        /// </summary>
        public void ScheduleCancelAsync(string userUID, string userToken, ScheduleCancelRequestInfo model) {
            this.ScheduleCancelAsync(userUID, userToken, model, null);
        }

        /// <summary>
        /// Background cancellation request using the shared, lazily created ScheduleCancel
        /// callback.
        /// </summary>
        public void ScheduleCancelAsync(string userUID, string userToken, ScheduleCancelRequestInfo model, object userState) {
            // The callback is created only once per proxy, on the first async cancel.
            if ((this.ScheduleCancelOperationCompleted == null)) {
                this.ScheduleCancelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnScheduleCancelOperationCompleted);
            }
            // Starts ScheduleCancel and returns. Calling CancelAsync with the same userState
            // aborts the SOAP call, not the schedule.
            this.InvokeAsync("ScheduleCancel", new object[] {
                        userUID,
                        userToken,
                        model}, this.ScheduleCancelOperationCompleted, userState);
        }

        /// <summary>
        /// Runs when ScheduleCancel completes. It checks for a subscriber before building the event
        /// args.
        /// </summary>
        private void OnScheduleCancelOperationCompleted(object arg) {
            if ((this.ScheduleCancelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Cancelled here reports whether the SOAP call itself was aborted through
                // CancelAsync, not whether the schedule was cancelled.
                this.ScheduleCancelCompleted(this, new ScheduleCancelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// String counterpart of ScheduleCancel. The model text and reply text are left to the
        /// caller to build and parse.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/ScheduleCancelXml", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScheduleCancelXml(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string model) {
            // Synchronous Xml cancellation that throws on any SOAP or transport failure.
            object[] results = this.Invoke("ScheduleCancelXml", new object[] {
                        userUID,
                        userToken,
                        model});
            // Returns the reply string as received.
            return ((string)(results[0]));
        }

        /// <summary>
        /// Null userState overload for the Xml cancellation.
        /// </summary>
        public void ScheduleCancelXmlAsync(string userUID, string userToken, string model) {
            this.ScheduleCancelXmlAsync(userUID, userToken, model, null);
        }

        /// <summary>
        /// Starts ScheduleCancelXml in the background after creating its delegate on first use.
        /// </summary>
        public void ScheduleCancelXmlAsync(string userUID, string userToken, string model, object userState) {
            if ((this.ScheduleCancelXmlOperationCompleted == null)) {
                this.ScheduleCancelXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnScheduleCancelXmlOperationCompleted);
            }
            this.InvokeAsync("ScheduleCancelXml", new object[] {
                        userUID,
                        userToken,
                        model}, this.ScheduleCancelXmlOperationCompleted, userState);
        }

        /// <summary>
        /// Completion for ScheduleCancelXml. The result is dropped if ScheduleCancelXmlCompleted
        /// has no handlers.
        /// </summary>
        private void OnScheduleCancelXmlOperationCompleted(object arg) {
            if ((this.ScheduleCancelXmlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ScheduleCancelXmlCompleted(this, new ScheduleCancelXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Reads the scheduling outcome for an ExamRequestScheduleResultQuery. It returns the same
        /// wrapper type as ScheduleRequest.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/GetExamRequestScheduleResult", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ModelResultOfScheduleResultInfoVZg_PRWhb GetExamRequestScheduleResult(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ExamRequestScheduleResultQuery model) {
            // Blocks until the result lookup answers.
            object[] results = this.Invoke("GetExamRequestScheduleResult", new object[] {
                        userUID,
                        userToken,
                        model});
            // The cast matches the declared return type, and a nil element gives null.
            return ((ModelResultOfScheduleResultInfoVZg_PRWhb)(results[0]));
        }

        /// <summary>
        /// Null userState overload. Completion arrives through
        /// GetExamRequestScheduleResultCompleted.
        /// </summary>
        public void GetExamRequestScheduleResultAsync(string userUID, string userToken, ExamRequestScheduleResultQuery model) {
            this.GetExamRequestScheduleResultAsync(userUID, userToken, model, null);
        }

        /// <summary>
        /// Background lookup of the schedule result using the cached GetExamRequestScheduleResult
        /// callback.
        /// </summary>
        public void GetExamRequestScheduleResultAsync(string userUID, string userToken, ExamRequestScheduleResultQuery model, object userState) {
            if ((this.GetExamRequestScheduleResultOperationCompleted == null)) {
                this.GetExamRequestScheduleResultOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExamRequestScheduleResultOperationCompleted);
            }
            // The model is serialized when the background call runs, in the order userUID,
            // userToken, model.
            this.InvokeAsync("GetExamRequestScheduleResult", new object[] {
                        userUID,
                        userToken,
                        model}, this.GetExamRequestScheduleResultOperationCompleted, userState);
        }

        /// <summary>
        /// Forwards the lookup's completion to GetExamRequestScheduleResultCompleted when anyone is
        /// subscribed.
        /// </summary>
        private void OnGetExamRequestScheduleResultOperationCompleted(object arg) {
            if ((this.GetExamRequestScheduleResultCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetExamRequestScheduleResultCompleted(this, new GetExamRequestScheduleResultCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The empty literal appended to the action changes nothing. The SOAPAction header is the
        /// first part alone.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/GetExamRequestScheduleResultXml" +
            "", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string GetExamRequestScheduleResultXml(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string model) {
            // Synchronous string form of the schedule result lookup.
            object[] results = this.Invoke("GetExamRequestScheduleResultXml", new object[] {
                        userUID,
                        userToken,
                        model});
            // The reply string is returned without parsing.
            return ((string)(results[0]));
        }

        /// <summary>
        /// Null userState overload for the Xml result lookup.
        /// </summary>
        public void GetExamRequestScheduleResultXmlAsync(string userUID, string userToken, string model) {
            this.GetExamRequestScheduleResultXmlAsync(userUID, userToken, model, null);
        }

        /// <summary>
        /// Caches the callback for GetExamRequestScheduleResultXml, then starts the call in the
        /// background.
        /// </summary>
        public void GetExamRequestScheduleResultXmlAsync(string userUID, string userToken, string model, object userState) {
            if ((this.GetExamRequestScheduleResultXmlOperationCompleted == null)) {
                this.GetExamRequestScheduleResultXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExamRequestScheduleResultXmlOperationCompleted);
            }
            this.InvokeAsync("GetExamRequestScheduleResultXml", new object[] {
                        userUID,
                        userToken,
                        model}, this.GetExamRequestScheduleResultXmlOperationCompleted, userState);
        }

        /// <summary>
        /// Raised after the Xml result lookup ends. It is skipped without a subscriber.
        /// </summary>
        private void OnGetExamRequestScheduleResultXmlOperationCompleted(object arg) {
            if ((this.GetExamRequestScheduleResultXmlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetExamRequestScheduleResultXmlCompleted(this, new GetExamRequestScheduleResultXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Returns a paged list result for an ExamRequestScheduleInfoQuery. The action string is
        /// again joined from two literals.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/GetExamRequestScheduleInfoLi" +
            "st", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public PageListResultOfPatientVisitExam50dN0FQm GetExamRequestScheduleInfoList(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ExamRequestScheduleInfoQuery model) {
            // Blocks while the server builds the requested page.
            object[] results = this.Invoke("GetExamRequestScheduleInfoList", new object[] {
                        userUID,
                        userToken,
                        model});
            // A nil response becomes null here, so callers should check it before reading the page
            // contents.
            return ((PageListResultOfPatientVisitExam50dN0FQm)(results[0]));
        }

        /// <summary>
        /// Null userState overload. Completion arrives through
        /// GetExamRequestScheduleInfoListCompleted.
        /// </summary>
        public void GetExamRequestScheduleInfoListAsync(string userUID, string userToken, ExamRequestScheduleInfoQuery model) {
            this.GetExamRequestScheduleInfoListAsync(userUID, userToken, model, null);
        }

        /// <summary>
        /// Background form of the schedule list query. Overlapping page requests can be told apart
        /// by distinct userState values.
        /// </summary>
        public void GetExamRequestScheduleInfoListAsync(string userUID, string userToken, ExamRequestScheduleInfoQuery model, object userState) {
            // The completion delegate for the list query is built once and reused by every later
            // call on this proxy.
            if ((this.GetExamRequestScheduleInfoListOperationCompleted == null)) {
                this.GetExamRequestScheduleInfoListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExamRequestScheduleInfoListOperationCompleted);
            }
            // Starts the list query and returns at once. The page arrives through the cached
            // callback.
            this.InvokeAsync("GetExamRequestScheduleInfoList", new object[] {
                        userUID,
                        userToken,
                        model}, this.GetExamRequestScheduleInfoListOperationCompleted, userState);
        }

        /// <summary>
        /// Wraps the list query's completion data in its typed event args, but only for attached
        /// handlers.
        /// </summary>
        private void OnGetExamRequestScheduleInfoListOperationCompleted(object arg) {
            if ((this.GetExamRequestScheduleInfoListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args hold the raw Results array, with the page result at index 0.
                this.GetExamRequestScheduleInfoListCompleted(this, new GetExamRequestScheduleInfoListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// String counterpart of the schedule list query, with the same split action literal and
        /// wrapped literal binding.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/GetExamRequestScheduleInfoLi" +
            "stXml", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string GetExamRequestScheduleInfoListXml(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string model) {
            // Synchronous Xml list query that throws on failure.
            object[] results = this.Invoke("GetExamRequestScheduleInfoListXml", new object[] {
                        userUID,
                        userToken,
                        model});
            // The reply text is returned as received.
            return ((string)(results[0]));
        }

        /// <summary>
        /// Null userState overload for the Xml list query.
        /// </summary>
        public void GetExamRequestScheduleInfoListXmlAsync(string userUID, string userToken, string model) {
            this.GetExamRequestScheduleInfoListXmlAsync(userUID, userToken, model, null);
        }

        /// <summary>
        /// Non-blocking Xml list query. The string model is sent unchanged.
        /// </summary>
        public void GetExamRequestScheduleInfoListXmlAsync(string userUID, string userToken, string model, object userState) {
            // Creates the GetExamRequestScheduleInfoListXml callback on first use and keeps it for
            // later calls.
            if ((this.GetExamRequestScheduleInfoListXmlOperationCompleted == null)) {
                this.GetExamRequestScheduleInfoListXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExamRequestScheduleInfoListXmlOperationCompleted);
            }
            // Starts GetExamRequestScheduleInfoListXml with the arguments in wire order and hands
            // the cached callback and userState to the base class.
            this.InvokeAsync("GetExamRequestScheduleInfoListXml", new object[] {
                        userUID,
                        userToken,
                        model}, this.GetExamRequestScheduleInfoListXmlOperationCompleted, userState);
        }
    }
}
