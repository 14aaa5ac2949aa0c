// Missing end of the wsdl.exe proxy Exam (Exam.cs and the Exam.*Operations.cs pieces, same pattern): the
// rest of the ImageChangeNotifyXml operation that Exam.ConsultOperations.cs stops in, the blocking
// ScheduleRequestAsync1 that ScheduleRequestAsync1Async invokes by name (Exam.ScheduleOperations.cs), and the
// helper the constructor calls.
namespace Medical.Common.TeldetiaService {

    public partial class Exam {

        public void ImageChangeNotifyXmlAsync(string userUID, string userToken, string model, object userState) {
            if ((this.ImageChangeNotifyXmlOperationCompleted == null)) {
                this.ImageChangeNotifyXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImageChangeNotifyXmlOperationCompleted);
            }
            this.InvokeAsync("ImageChangeNotifyXml", new object[] {
                        userUID,
                        userToken,
                        model}, this.ImageChangeNotifyXmlOperationCompleted, userState);
        }

        private void OnImageChangeNotifyXmlOperationCompleted(object arg) {
            if ((this.ImageChangeNotifyXmlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ImageChangeNotifyXmlCompleted(this, new ImageChangeNotifyXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The service operation "ScheduleRequestAsync" (a blocking call despite its name; the
        /// method name is taken because ScheduleRequestAsync starts ScheduleRequest). Its result
        /// is read like ScheduleRequest's.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.sollabex.com.cn/IMCIS/BusinessService/IExam/ScheduleRequestAsync", RequestElementName="ScheduleRequestAsync", RequestNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", ResponseElementName="ScheduleRequestAsyncResponse", ResponseNamespace="http://www.sollabex.com.cn/IMCIS/BusinessService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ScheduleRequestAsyncResult", IsNullable=true)]
        public ModelResultOfScheduleResultInfoVZg_PRWhb ScheduleRequestAsync1(string userUID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ScheduleRequestInfo model) {
            object[] results = this.Invoke("ScheduleRequestAsync1", new object[] {
                        userUID,
                        userToken,
                        model});
            return ((ModelResultOfScheduleResultInfoVZg_PRWhb)(results[0]));
        }

        private bool IsLocalFileSystemWebService(string url) {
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
}
