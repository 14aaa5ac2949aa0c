/*
 * Gives callers a SOAP client for a remote exam service: scheduling orders, queueing, saving exam,
 * lab, result and file records, and querying exam records. Each operation has a blocking method
 * that passes userUID, userToken and model to Invoke and casts the first returned value. It also
 * has two async overloads that start InvokeAsync and report back through a private handler that
 * raises a public Completed event. Every operation has a typed form and an Xml form, whose model
 * and result are plain strings. The per-operation SendOrPostCallback fields are instance state,
 * built on the first async call and reused after that.
 */
namespace Medical.Common.TeldetiaService {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.CodeDom.Compiler;
    using System.ComponentModel;

    public partial class Exam : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Runs when an async GetExamRequestScheduleInfoListXml call finishes, and turns the raw
        /// callback argument into the operation's own event arguments.
        /// </summary>
        private void OnGetExamRequestScheduleInfoListXmlOperationCompleted(object arg) {
            // With no subscriber attached, the outcome of the call, including any error, is
            // dropped without any notice.
            if ((this.GetExamRequestScheduleInfoListXmlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are carried over unchanged, so a failed
                // or cancelled call still raises the event; subscribers must check Error and
                // Cancelled before reading the result.
                this.GetExamRequestScheduleInfoListXmlCompleted(this, new GetExamRequestScheduleInfoListXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/ScheduleOrderNew", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public BaseResult ScheduleOrderNew(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ScheduleOrderNewInfo model) {
            // Invoke looks this method up by the string name to read its SOAP attributes, so the
            // string must match the C# method name exactly. The array order must match the
            // parameter list because the values are written to request elements by position. A
            // SOAP fault comes back as a SoapException and a transport failure as a WebException.
            object[] results = this.Invoke("ScheduleOrderNew", new object[] {
                        userUID,
                        userToken,
                        model});
            // results[0] holds the deserialized return value; since the return element is marked
            // nullable, a nil response becomes null and the cast passes that null through instead
            // of throwing.
            return ((BaseResult)(results[0]));
        }

        /// <remarks/>
        public void ScheduleOrderNewAsync(string userUID, string userToken, ScheduleOrderNewInfo model) {
            // Passing null as userState leaves the call with no token to pick it out in the
            // completion event or to cancel it alone through CancelAsync.
            this.ScheduleOrderNewAsync(userUID, userToken, model, null);
        }

        /// <remarks/>
        public void ScheduleOrderNewAsync(string userUID, string userToken, ScheduleOrderNewInfo model, object userState) {
            // The delegate is created once per client instance, on the first async call, and every
            // later ScheduleOrderNew async call on this instance completes through that same
            // delegate.
            if ((this.ScheduleOrderNewOperationCompleted == null)) {
                this.ScheduleOrderNewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnScheduleOrderNewOperationCompleted);
            }
            // InvokeAsync returns at once; the request runs in the background and the callback is
            // posted through an AsyncOperation to the synchronization context that was current
            // when the call started, so a UI caller gets its event on the UI thread.
            this.InvokeAsync("ScheduleOrderNew", new object[] {
                        userUID,
                        userToken,
                        model}, this.ScheduleOrderNewOperationCompleted, userState);
        }

        /// <summary>
        /// Registered above as the only callback for ScheduleOrderNew async calls, so arg here is
        /// the InvokeCompletedEventArgs built by InvokeAsync.
        /// </summary>
        private void OnScheduleOrderNewOperationCompleted(object arg) {
            if ((this.ScheduleOrderNewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event fires for success, fault and cancellation alike; only the Error and
                // Cancelled values tell them apart.
                this.ScheduleOrderNewCompleted(this, new ScheduleOrderNewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/ScheduleOrderNewXml", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScheduleOrderNewXml(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string model) {
            // userUID has no IsNullable marker, so a null userUID is left out of the request,
            // while a null userToken or model is sent as an explicit nil element. The model here
            // is a plain string, so XmlSerializer escapes any markup in it as text instead of
            // embedding it as child elements.
            object[] results = this.Invoke("ScheduleOrderNewXml", new object[] {
                        userUID,
                        userToken,
                        model});
            // The reply is returned as the raw string from the response element, with no parsing
            // on the client; a nil reply yields null.
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void ScheduleOrderNewXmlAsync(string userUID, string userToken, string model) {
            // Forwards with a null userState, the same as the other short async overloads.
            this.ScheduleOrderNewXmlAsync(userUID, userToken, model, null);
        }

        /// <remarks/>
        public void ScheduleOrderNewXmlAsync(string userUID, string userToken, string model, object userState) {
            // Shares nothing with the typed ScheduleOrderNew delegate; each Xml operation keeps
            // its own callback field and its own event.
            if ((this.ScheduleOrderNewXmlOperationCompleted == null)) {
                this.ScheduleOrderNewXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnScheduleOrderNewXmlOperationCompleted);
            }
            // The action and method name sent with this call are ScheduleOrderNewXml, so the
            // server tells the string form apart from the typed form by action, not by argument
            // type.
            this.InvokeAsync("ScheduleOrderNewXml", new object[] {
                        userUID,
                        userToken,
                        model}, this.ScheduleOrderNewXmlOperationCompleted, userState);
        }

        /// <summary>
        /// Raises ScheduleOrderNewXmlCompleted; a subscriber to ScheduleOrderNewCompleted is not
        /// notified for calls made through the Xml overloads.
        /// </summary>
        private void OnScheduleOrderNewXmlOperationCompleted(object arg) {
            if ((this.ScheduleOrderNewXmlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The string reply, if any, travels inside invokeArgs.Results, which the event
                // arguments receive whole.
                this.ScheduleOrderNewXmlCompleted(this, new ScheduleOrderNewXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/Queue", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ModelResultOfQueueResultInfoVZg_PRWhb Queue(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] QueueRequestInfo model) {
            // Sends a QueueRequestInfo model, which XmlSerializer turns into the wrapped request
            // body under the service namespace set in the attribute.
            object[] results = this.Invoke("Queue", new object[] {
                        userUID,
                        userToken,
                        model});
            // The reply is read as ModelResultOfQueueResultInfoVZg_PRWhb; if the server's response
            // element does not match that type, deserialization fails inside Invoke before this
            // cast runs.
            return ((ModelResultOfQueueResultInfoVZg_PRWhb)(results[0]));
        }

        /// <remarks/>
        public void QueueAsync(string userUID, string userToken, QueueRequestInfo model) {
            // Convenience overload that forwards to the four-argument form with no userState.
            this.QueueAsync(userUID, userToken, model, null);
        }

        /// <remarks/>
        public void QueueAsync(string userUID, string userToken, QueueRequestInfo model, object userState) {
            // Checked before each call so that the callback is allocated only once for this client
            // instance.
            if ((this.QueueOperationCompleted == null)) {
                this.QueueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueueOperationCompleted);
            }
            // The userState given here comes back unchanged in the completion event, so callers
            // running several Queue calls at once can match replies to requests by it.
            this.InvokeAsync("Queue", new object[] {
                        userUID,
                        userToken,
                        model}, this.QueueOperationCompleted, userState);
        }

        /// <summary>
        /// Only ever passed as the Queue callback, so the cast below always sees the arguments
        /// built by InvokeAsync.
        /// </summary>
        private void OnQueueOperationCompleted(object arg) {
            if ((this.QueueCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Event arguments are rebuilt as QueueCompletedEventArgs so subscribers get an
                // operation-specific type rather than the generic base.
                this.QueueCompleted(this, new QueueCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/QueueXml", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string QueueXml(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string model) {
            // String form of Queue: the caller supplies the model as a string and gets the reply
            // as a string, so building and reading that content is up to the caller.
            object[] results = this.Invoke("QueueXml", new object[] {
                        userUID,
                        userToken,
                        model});
            // A nil or missing reply comes back as null, so callers should check for null before
            // parsing.
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void QueueXmlAsync(string userUID, string userToken, string model) {
            // Forwards with a null userState; such a call cannot be cancelled on its own.
            this.QueueXmlAsync(userUID, userToken, model, null);
        }

        /// <remarks/>
        public void QueueXmlAsync(string userUID, string userToken, string model, object userState) {
            // Lazy creation keeps one QueueXml callback delegate per instance; a second client
            // instance builds its own.
            if ((this.QueueXmlOperationCompleted == null)) {
                this.QueueXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueueXmlOperationCompleted);
            }
            // Started in the background; the method returns before the request is sent, and any
            // failure is reported through QueueXmlCompleted rather than thrown here.
            this.InvokeAsync("QueueXml", new object[] {
                        userUID,
                        userToken,
                        model}, this.QueueXmlOperationCompleted, userState);
        }

        /// <summary>
        /// Runs on the context captured when QueueXmlAsync was called, not on the worker that
        /// received the response.
        /// </summary>
        private void OnQueueXmlOperationCompleted(object arg) {
            if ((this.QueueXmlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers see Error filled in for faults and transport failures, which the
                // blocking QueueXml would instead throw.
                this.QueueXmlCompleted(this, new QueueXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/SaveExamInfo", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public BaseResult SaveExamInfo(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ExamInfoWithFile model) {
            // Posts an ExamInfoWithFile model to the SaveExamInfo action; the three arguments are
            // serialized in the same order as the parameters above.
            object[] results = this.Invoke("SaveExamInfo", new object[] {
                        userUID,
                        userToken,
                        model});
            // The reply is read as BaseResult, and a nil reply becomes null rather than an
            // exception.
            return ((BaseResult)(results[0]));
        }

        /// <remarks/>
        public void SaveExamInfoAsync(string userUID, string userToken, ExamInfoWithFile model) {
            // No userState is attached, so the completion event carries null in UserState.
            this.SaveExamInfoAsync(userUID, userToken, model, null);
        }

        /// <remarks/>
        public void SaveExamInfoAsync(string userUID, string userToken, ExamInfoWithFile model, object userState) {
            // Creates the SaveExamInfo callback once and reuses it on every later async save from
            // this instance.
            if ((this.SaveExamInfoOperationCompleted == null)) {
                this.SaveExamInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveExamInfoOperationCompleted);
            }
            // Returns as soon as the call is queued; the saved outcome is only available once
            // SaveExamInfoCompleted is raised.
            this.InvokeAsync("SaveExamInfo", new object[] {
                        userUID,
                        userToken,
                        model}, this.SaveExamInfoOperationCompleted, userState);
        }

        /// <summary>
        /// Raises SaveExamInfoCompleted only when someone has subscribed; otherwise the reply is
        /// discarded.
        /// </summary>
        private void OnSaveExamInfoOperationCompleted(object arg) {
            if ((this.SaveExamInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the raw results, error, cancel flag and user state in
                // SaveExamInfoCompletedEventArgs for subscribers.
                this.SaveExamInfoCompleted(this, new SaveExamInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/SaveExamInfoXml", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SaveExamInfoXml(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string model) {
            // String counterpart of SaveExamInfo: the model travels as one escaped text element,
            // not as the structured ExamInfoWithFile body.
            object[] results = this.Invoke("SaveExamInfoXml", new object[] {
                        userUID,
                        userToken,
                        model});
            // Returns the response text unchanged; the client applies no checks to its content.
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void SaveExamInfoXmlAsync(string userUID, string userToken, string model) {
            // Forwards to the overload with userState, passing null.
            this.SaveExamInfoXmlAsync(userUID, userToken, model, null);
        }

        /// <remarks/>
        public void SaveExamInfoXmlAsync(string userUID, string userToken, string model, object userState) {
            // Callback field kept separate from the typed SaveExamInfo one so the two operations
            // raise different events.
            if ((this.SaveExamInfoXmlOperationCompleted == null)) {
                this.SaveExamInfoXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveExamInfoXmlOperationCompleted);
            }
            // The array order userUID, userToken, model must stay aligned with the parameter order
            // of SaveExamInfoXml for serialization.
            this.InvokeAsync("SaveExamInfoXml", new object[] {
                        userUID,
                        userToken,
                        model}, this.SaveExamInfoXmlOperationCompleted, userState);
        }

        /// <summary>
        /// Registered only for SaveExamInfoXml async calls, so it raises SaveExamInfoXmlCompleted
        /// and no other event.
        /// </summary>
        private void OnSaveExamInfoXmlOperationCompleted(object arg) {
            if ((this.SaveExamInfoXmlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A cancelled call still arrives here with Cancelled set, and the event is raised
                // for it like any other completion.
                this.SaveExamInfoXmlCompleted(this, new SaveExamInfoXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/SaveExamInfoEx", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ModelResultOfguid SaveExamInfoEx(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ExamInfoWithFile model) {
            // Takes the same ExamInfoWithFile argument as SaveExamInfo but sends the
            // SaveExamInfoEx action, and its reply is read as ModelResultOfguid instead of
            // BaseResult.
            object[] results = this.Invoke("SaveExamInfoEx", new object[] {
                        userUID,
                        userToken,
                        model});
            // A nil reply casts to null; a reply of another type would already have failed during
            // deserialization inside Invoke.
            return ((ModelResultOfguid)(results[0]));
        }

        /// <remarks/>
        public void SaveExamInfoExAsync(string userUID, string userToken, ExamInfoWithFile model) {
            // Forwards with a null userState.
            this.SaveExamInfoExAsync(userUID, userToken, model, null);
        }

        /// <remarks/>
        public void SaveExamInfoExAsync(string userUID, string userToken, ExamInfoWithFile model, object userState) {
            // The delegate field is reused across calls; concurrent SaveExamInfoEx calls on one
            // instance share it and are told apart only by userState.
            if ((this.SaveExamInfoExOperationCompleted == null)) {
                this.SaveExamInfoExOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveExamInfoExOperationCompleted);
            }
            // Runs in the background; faults and transport errors reach the caller through the
            // Error value on SaveExamInfoExCompleted.
            this.InvokeAsync("SaveExamInfoEx", new object[] {
                        userUID,
                        userToken,
                        model}, this.SaveExamInfoExOperationCompleted, userState);
        }

        /// <summary>
        /// Completion handler bound to SaveExamInfoEx alone by the async overload above.
        /// </summary>
        private void OnSaveExamInfoExOperationCompleted(object arg) {
            if ((this.SaveExamInfoExCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed reply inside Results is passed on whole; the derived event arguments
                // decide how it is exposed.
                this.SaveExamInfoExCompleted(this, new SaveExamInfoExCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/SaveExamInfoExXml", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SaveExamInfoExXml(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string model) {
            // The string form of SaveExamInfoEx; with a string model, a null is sent as a nil
            // element because the parameter is marked nullable.
            object[] results = this.Invoke("SaveExamInfoExXml", new object[] {
                        userUID,
                        userToken,
                        model});
            // The reply string is returned as received, or null when the server sends nil.
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void SaveExamInfoExXmlAsync(string userUID, string userToken, string model) {
            // Convenience overload with no userState.
            this.SaveExamInfoExXmlAsync(userUID, userToken, model, null);
        }

        /// <remarks/>
        public void SaveExamInfoExXmlAsync(string userUID, string userToken, string model, object userState) {
            // First async call on this instance creates the callback; later calls find it set and
            // skip the allocation.
            if ((this.SaveExamInfoExXmlOperationCompleted == null)) {
                this.SaveExamInfoExXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveExamInfoExXmlOperationCompleted);
            }
            // Queues the SaveExamInfoExXml request with its own callback, separate from the typed
            // SaveExamInfoEx path.
            this.InvokeAsync("SaveExamInfoExXml", new object[] {
                        userUID,
                        userToken,
                        model}, this.SaveExamInfoExXmlOperationCompleted, userState);
        }

        /// <summary>
        /// Raises SaveExamInfoExXmlCompleted when there is a subscriber; without one the result is
        /// lost.
        /// </summary>
        private void OnSaveExamInfoExXmlOperationCompleted(object arg) {
            if ((this.SaveExamInfoExXmlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // All four completion values are copied into the operation's own event arguments
                // type.
                this.SaveExamInfoExXmlCompleted(this, new SaveExamInfoExXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/SaveLabInfoEx", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ModelResultOfguid SaveLabInfoEx(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] LabInfoWithFile model) {
            // Sends a LabInfoWithFile model to the SaveLabInfoEx action; like SaveExamInfoEx, its
            // reply is read as ModelResultOfguid.
            object[] results = this.Invoke("SaveLabInfoEx", new object[] {
                        userUID,
                        userToken,
                        model});
            // Returns null when the response element is nil, since the cast of a null reference
            // yields null.
            return ((ModelResultOfguid)(results[0]));
        }

        /// <remarks/>
        public void SaveLabInfoExAsync(string userUID, string userToken, LabInfoWithFile model) {
            // Forwards with userState set to null.
            this.SaveLabInfoExAsync(userUID, userToken, model, null);
        }

        /// <remarks/>
        public void SaveLabInfoExAsync(string userUID, string userToken, LabInfoWithFile model, object userState) {
            // One callback delegate per instance for SaveLabInfoEx, created lazily here.
            if ((this.SaveLabInfoExOperationCompleted == null)) {
                this.SaveLabInfoExOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveLabInfoExOperationCompleted);
            }
            // Starts the call and returns immediately; the reply arrives later on the calling
            // context through SaveLabInfoExCompleted.
            this.InvokeAsync("SaveLabInfoEx", new object[] {
                        userUID,
                        userToken,
                        model}, this.SaveLabInfoExOperationCompleted, userState);
        }

        /// <summary>
        /// Handler used only by SaveLabInfoEx async calls; arg always holds
        /// InvokeCompletedEventArgs from InvokeAsync.
        /// </summary>
        private void OnSaveLabInfoExOperationCompleted(object arg) {
            if ((this.SaveLabInfoExCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event fires for success, failure and cancellation alike, so subscribers must
                // look at Error and Cancelled first.
                this.SaveLabInfoExCompleted(this, new SaveLabInfoExCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/SaveLabInfoExXml", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SaveLabInfoExXml(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string model) {
            // String form of SaveLabInfoEx; any markup inside model is escaped as text by
            // XmlSerializer rather than sent as elements.
            object[] results = this.Invoke("SaveLabInfoExXml", new object[] {
                        userUID,
                        userToken,
                        model});
            // Returns the response text unchanged, or null for a nil reply.
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void SaveLabInfoExXmlAsync(string userUID, string userToken, string model) {
            // Short overload; the call cannot be singled out later since it has no userState.
            this.SaveLabInfoExXmlAsync(userUID, userToken, model, null);
        }

        /// <remarks/>
        public void SaveLabInfoExXmlAsync(string userUID, string userToken, string model, object userState) {
            // Creates the SaveLabInfoExXml callback on first use and keeps it for this instance.
            if ((this.SaveLabInfoExXmlOperationCompleted == null)) {
                this.SaveLabInfoExXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveLabInfoExXmlOperationCompleted);
            }
            // Faults are not thrown here; they come back through the Error value of
            // SaveLabInfoExXmlCompleted.
            this.InvokeAsync("SaveLabInfoExXml", new object[] {
                        userUID,
                        userToken,
                        model}, this.SaveLabInfoExXmlOperationCompleted, userState);
        }

        /// <summary>
        /// Raises SaveLabInfoExXmlCompleted only if a handler is attached.
        /// </summary>
        private void OnSaveLabInfoExXmlOperationCompleted(object arg) {
            if ((this.SaveLabInfoExXmlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies results, error, cancel flag and user state into
                // SaveLabInfoExXmlCompletedEventArgs.
                this.SaveLabInfoExXmlCompleted(this, new SaveLabInfoExXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/SaveExamResultInfo", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ListResultOfguid SaveExamResultInfo(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ExamResultInfo model) {
            // Sends an ExamResultInfo model; unlike the other save calls, the reply is read as
            // ListResultOfguid.
            object[] results = this.Invoke("SaveExamResultInfo", new object[] {
                        userUID,
                        userToken,
                        model});
            // A nil reply comes back as null, so callers must check before using the list result.
            return ((ListResultOfguid)(results[0]));
        }

        /// <remarks/>
        public void SaveExamResultInfoAsync(string userUID, string userToken, ExamResultInfo model) {
            // Forwards with a null userState.
            this.SaveExamResultInfoAsync(userUID, userToken, model, null);
        }

        /// <remarks/>
        public void SaveExamResultInfoAsync(string userUID, string userToken, ExamResultInfo model, object userState) {
            // Lazily creates the SaveExamResultInfo callback, shared by all async calls of this
            // operation on the instance.
            if ((this.SaveExamResultInfoOperationCompleted == null)) {
                this.SaveExamResultInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveExamResultInfoOperationCompleted);
            }
            // Returns before the request finishes; the outcome arrives only through
            // SaveExamResultInfoCompleted.
            this.InvokeAsync("SaveExamResultInfo", new object[] {
                        userUID,
                        userToken,
                        model}, this.SaveExamResultInfoOperationCompleted, userState);
        }

        /// <summary>
        /// Registered solely for SaveExamResultInfo async calls, so it always receives the
        /// arguments built by InvokeAsync.
        /// </summary>
        private void OnSaveExamResultInfoOperationCompleted(object arg) {
            if ((this.SaveExamResultInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers receive the raw completion values wrapped in the operation's own
                // event arguments type.
                this.SaveExamResultInfoCompleted(this, new SaveExamResultInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/SaveExamResultInfoXml", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SaveExamResultInfoXml(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string model) {
            // String counterpart of SaveExamResultInfo; the model is sent as one escaped text
            // element.
            object[] results = this.Invoke("SaveExamResultInfoXml", new object[] {
                        userUID,
                        userToken,
                        model});
            // The reply text is returned unparsed, or null when nil.
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void SaveExamResultInfoXmlAsync(string userUID, string userToken, string model) {
            // Forwards with no userState.
            this.SaveExamResultInfoXmlAsync(userUID, userToken, model, null);
        }

        /// <remarks/>
        public void SaveExamResultInfoXmlAsync(string userUID, string userToken, string model, object userState) {
            // Keeps a callback separate from the typed SaveExamResultInfo one so each form raises
            // its own event.
            if ((this.SaveExamResultInfoXmlOperationCompleted == null)) {
                this.SaveExamResultInfoXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveExamResultInfoXmlOperationCompleted);
            }
            // Parameter order in the array must match the method signature, because values are
            // mapped to request elements by position.
            this.InvokeAsync("SaveExamResultInfoXml", new object[] {
                        userUID,
                        userToken,
                        model}, this.SaveExamResultInfoXmlOperationCompleted, userState);
        }

        /// <summary>
        /// Raises SaveExamResultInfoXmlCompleted when subscribed; otherwise the completion is
        /// dropped.
        /// </summary>
        private void OnSaveExamResultInfoXmlOperationCompleted(object arg) {
            if ((this.SaveExamResultInfoXmlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error, Cancelled and UserState pass through unchanged alongside the results.
                this.SaveExamResultInfoXmlCompleted(this, new SaveExamResultInfoXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/SaveExamFile", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public BaseResult SaveExamFile(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ExamFileInfo model) {
            // Sends an ExamFileInfo model to the SaveExamFile action; the reply is read as
            // BaseResult.
            object[] results = this.Invoke("SaveExamFile", new object[] {
                        userUID,
                        userToken,
                        model});
            // Null is returned for a nil reply instead of an exception.
            return ((BaseResult)(results[0]));
        }

        /// <remarks/>
        public void SaveExamFileAsync(string userUID, string userToken, ExamFileInfo model) {
            // Forwards with a null userState.
            this.SaveExamFileAsync(userUID, userToken, model, null);
        }

        /// <remarks/>
        public void SaveExamFileAsync(string userUID, string userToken, ExamFileInfo model, object userState) {
            // The delegate is created once and reused, so repeated async file saves on one
            // instance do not allocate new callbacks.
            if ((this.SaveExamFileOperationCompleted == null)) {
                this.SaveExamFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveExamFileOperationCompleted);
            }
            // Starts the upload in the background; completion and any error are reported through
            // SaveExamFileCompleted.
            this.InvokeAsync("SaveExamFile", new object[] {
                        userUID,
                        userToken,
                        model}, this.SaveExamFileOperationCompleted, userState);
        }

        /// <summary>
        /// Handler bound only to SaveExamFile async calls.
        /// </summary>
        private void OnSaveExamFileOperationCompleted(object arg) {
            if ((this.SaveExamFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event is raised for every completion, including faults and cancellations,
                // with those cases shown by Error and Cancelled.
                this.SaveExamFileCompleted(this, new SaveExamFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/SaveExamFileXml", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SaveExamFileXml(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string model) {
            // String form of SaveExamFile; a null model is sent as an explicit nil element since
            // the parameter is marked nullable.
            object[] results = this.Invoke("SaveExamFileXml", new object[] {
                        userUID,
                        userToken,
                        model});
            // Returns the raw reply string, or null when the server sends nil.
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void SaveExamFileXmlAsync(string userUID, string userToken, string model) {
            // Short overload that passes null as userState.
            this.SaveExamFileXmlAsync(userUID, userToken, model, null);
        }

        /// <remarks/>
        public void SaveExamFileXmlAsync(string userUID, string userToken, string model, object userState) {
            // Lazily builds the SaveExamFileXml callback for this instance.
            if ((this.SaveExamFileXmlOperationCompleted == null)) {
                this.SaveExamFileXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveExamFileXmlOperationCompleted);
            }
            // Queues the call and returns at once; the result comes only through
            // SaveExamFileXmlCompleted.
            this.InvokeAsync("SaveExamFileXml", new object[] {
                        userUID,
                        userToken,
                        model}, this.SaveExamFileXmlOperationCompleted, userState);
        }

        /// <summary>
        /// Raises SaveExamFileXmlCompleted when a handler is attached and does nothing otherwise.
        /// </summary>
        private void OnSaveExamFileXmlOperationCompleted(object arg) {
            if ((this.SaveExamFileXmlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the completion values in SaveExamFileXmlCompletedEventArgs for
                // subscribers.
                this.SaveExamFileXmlCompleted(this, new SaveExamFileXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/GetExamInfo", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public PageResultOfExamInfoVZg_PRWhb GetExamInfo(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ExamInfoQuery model) {
            // Query call: sends an ExamInfoQuery model and reads the reply as
            // PageResultOfExamInfoVZg_PRWhb.
            object[] results = this.Invoke("GetExamInfo", new object[] {
                        userUID,
                        userToken,
                        model});
            // A nil reply becomes null, so callers must check it before reading any page of exam
            // records.
            return ((PageResultOfExamInfoVZg_PRWhb)(results[0]));
        }

        /// <remarks/>
        public void GetExamInfoAsync(string userUID, string userToken, ExamInfoQuery model) {
            // Forwards with a null userState.
            this.GetExamInfoAsync(userUID, userToken, model, null);
        }

        /// <remarks/>
        public void GetExamInfoAsync(string userUID, string userToken, ExamInfoQuery model, object userState) {
            // Creates the GetExamInfo callback once for this instance and reuses it after that.
            if ((this.GetExamInfoOperationCompleted == null)) {
                this.GetExamInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExamInfoOperationCompleted);
            }
            // Runs the query in the background; the reply is posted back through
            // GetExamInfoCompleted on the caller's context.
            this.InvokeAsync("GetExamInfo", new object[] {
                        userUID,
                        userToken,
                        model}, this.GetExamInfoOperationCompleted, userState);
        }

        /// <summary>
        /// Used only as the GetExamInfo callback, so arg always carries the
        /// InvokeCompletedEventArgs from InvokeAsync.
        /// </summary>
        private void OnGetExamInfoOperationCompleted(object arg) {
            if ((this.GetExamInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Faulted and cancelled queries still raise the event; subscribers must check
                // Error and Cancelled before reading results.
                this.GetExamInfoCompleted(this, new GetExamInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/GetExamInfoXml", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string GetExamInfoXml(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string model) {
            // String form of GetExamInfo: the query goes out as escaped text, and the page of
            // results comes back as a raw string.
            object[] results = this.Invoke("GetExamInfoXml", new object[] {
                        userUID,
                        userToken,
                        model});
            // Returns the reply unchanged, or null for a nil reply.
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void GetExamInfoXmlAsync(string userUID, string userToken, string model) {
            // Forwards with userState set to null.
            this.GetExamInfoXmlAsync(userUID, userToken, model, null);
        }

        /// <remarks/>
        public void GetExamInfoXmlAsync(string userUID, string userToken, string model, object userState) {
            // Builds the GetExamInfoXml callback on the first async call and keeps it for this
            // instance.
            if ((this.GetExamInfoXmlOperationCompleted == null)) {
                this.GetExamInfoXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExamInfoXmlOperationCompleted);
            }
            // Starts the query and returns at once; the callback fires later on the
            // synchronization context captured at this call.
            this.InvokeAsync("GetExamInfoXml", new object[] {
                        userUID,
                        userToken,
                        model}, this.GetExamInfoXmlOperationCompleted, userState);
        }

    }
}
