namespace Medical.Common.TeldetiaService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PatientIndexTbl))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LabInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseQuery))]
    [System.Web.Services.WebServiceBindingAttribute(Name="BasicHttpBinding_IExam", Namespace="http://www.tomtaw.com.cn/IMCIS/BusinessService")]
    public partial class Exam : System.Web.Services.Protocols.SoapHttpClientProtocol {

        private System.Threading.SendOrPostCallback OrderNewOperationCompleted;

        private System.Threading.SendOrPostCallback OrderNewXmlOperationCompleted;

        private System.Threading.SendOrPostCallback OrderCancelOperationCompleted;

        private System.Threading.SendOrPostCallback OrderCancelXmlOperationCompleted;

        private System.Threading.SendOrPostCallback OrderStatusChangeOperationCompleted;

        private System.Threading.SendOrPostCallback OrderStatusChangeXmlOperationCompleted;

        private System.Threading.SendOrPostCallback GetScheduleExamRequestListOperationCompleted;

        private System.Threading.SendOrPostCallback GetScheduleExamRequestListXmlOperationCompleted;

        private System.Threading.SendOrPostCallback GetExamRequestScheduleArrangeOperationCompleted;

        private System.Threading.SendOrPostCallback GetExamRequestScheduleArrangeXmlOperationCompleted;

        private System.Threading.SendOrPostCallback GetExamRequestScheduleArrangeMultipleOperationCompleted;

        private System.Threading.SendOrPostCallback GetExamRequestScheduleArrangeMultipleXmlOperationCompleted;

        private System.Threading.SendOrPostCallback ScheduleRequestOperationCompleted;

        private System.Threading.SendOrPostCallback ScheduleRequestXmlOperationCompleted;

        private System.Threading.SendOrPostCallback ScheduleRequestAsync1OperationCompleted;

        private System.Threading.SendOrPostCallback ScheduleRequestAsyncXmlOperationCompleted;

        private System.Threading.SendOrPostCallback ScheduleRequestMultipleOperationCompleted;

        private System.Threading.SendOrPostCallback ScheduleRequestMultipleXmlOperationCompleted;

        private System.Threading.SendOrPostCallback ScheduleCancelOperationCompleted;

        private System.Threading.SendOrPostCallback ScheduleCancelXmlOperationCompleted;

        private System.Threading.SendOrPostCallback GetExamRequestScheduleResultOperationCompleted;

        private System.Threading.SendOrPostCallback GetExamRequestScheduleResultXmlOperationCompleted;

        private System.Threading.SendOrPostCallback GetExamRequestScheduleInfoListOperationCompleted;

        private System.Threading.SendOrPostCallback GetExamRequestScheduleInfoListXmlOperationCompleted;

        private System.Threading.SendOrPostCallback ScheduleOrderNewOperationCompleted;

        private System.Threading.SendOrPostCallback ScheduleOrderNewXmlOperationCompleted;

        private System.Threading.SendOrPostCallback QueueOperationCompleted;

        private System.Threading.SendOrPostCallback QueueXmlOperationCompleted;

        private System.Threading.SendOrPostCallback SaveExamInfoOperationCompleted;

        private System.Threading.SendOrPostCallback SaveExamInfoXmlOperationCompleted;

        private System.Threading.SendOrPostCallback SaveExamInfoExOperationCompleted;

        private System.Threading.SendOrPostCallback SaveExamInfoExXmlOperationCompleted;

        private System.Threading.SendOrPostCallback SaveLabInfoExOperationCompleted;

        private System.Threading.SendOrPostCallback SaveLabInfoExXmlOperationCompleted;

        private System.Threading.SendOrPostCallback SaveExamResultInfoOperationCompleted;

        private System.Threading.SendOrPostCallback SaveExamResultInfoXmlOperationCompleted;

        private System.Threading.SendOrPostCallback SaveExamFileOperationCompleted;

        private System.Threading.SendOrPostCallback SaveExamFileXmlOperationCompleted;

        private System.Threading.SendOrPostCallback GetExamInfoOperationCompleted;

        private System.Threading.SendOrPostCallback GetExamInfoXmlOperationCompleted;

        private System.Threading.SendOrPostCallback GetExamResultInfoOperationCompleted;

        private System.Threading.SendOrPostCallback GetExamResultInfoXmlOperationCompleted;

        private System.Threading.SendOrPostCallback GetExamDocumentInfoOperationCompleted;

        private System.Threading.SendOrPostCallback GetExamDocumentInfoXmlOperationCompleted;

        private System.Threading.SendOrPostCallback GetOrganiztionServiceCenterListOperationCompleted;

        private System.Threading.SendOrPostCallback GetOrganiztionServiceCenterListXmlOperationCompleted;

        private System.Threading.SendOrPostCallback ExamDiagnosisRequestOperationCompleted;

        private System.Threading.SendOrPostCallback ExamDiagnosisRequestXmlOperationCompleted;

        private System.Threading.SendOrPostCallback ExamDiagnosisResultOperationCompleted;

        private System.Threading.SendOrPostCallback ExamDiagnosisResultXmlOperationCompleted;

        private System.Threading.SendOrPostCallback ExamDiagnosisWorkflowListOperationCompleted;

        private System.Threading.SendOrPostCallback ExamDiagnosisWorkflowListXmlOperationCompleted;

        private System.Threading.SendOrPostCallback SaveExamDiagnosisWorkflowOperationCompleted;

        private System.Threading.SendOrPostCallback SaveExamDiagnosisWorkflowXmlOperationCompleted;

        private System.Threading.SendOrPostCallback ProcessExamDiagnosisWorkflowOperationCompleted;

        private System.Threading.SendOrPostCallback ProcessExamDiagnosisWorkflowXmlOperationCompleted;

        private System.Threading.SendOrPostCallback ExamConsultRequestOperationCompleted;

        private System.Threading.SendOrPostCallback ExamConsultRequestXmlOperationCompleted;

        private System.Threading.SendOrPostCallback ExamConsultResultOperationCompleted;

        private System.Threading.SendOrPostCallback ExamConsultResultXmlOperationCompleted;

        private System.Threading.SendOrPostCallback ExamConsultWorkflowListOperationCompleted;

        private System.Threading.SendOrPostCallback ExamConsultWorkflowListXmlOperationCompleted;

        private System.Threading.SendOrPostCallback SaveExamConsultWorkflowOperationCompleted;

        private System.Threading.SendOrPostCallback SaveExamConsultWorkflowXmlOperationCompleted;

        private System.Threading.SendOrPostCallback ProcessExamConsultWorkflowOperationCompleted;

        private System.Threading.SendOrPostCallback ProcessExamConsultWorkflowXmlOperationCompleted;

        private System.Threading.SendOrPostCallback SaveExamConsultResultInfoOperationCompleted;

        private System.Threading.SendOrPostCallback SaveExamConsultResultInfoXmlOperationCompleted;

        private System.Threading.SendOrPostCallback ImageChangeNotifyOperationCompleted;

        private System.Threading.SendOrPostCallback ImageChangeNotifyXmlOperationCompleted;

        private System.Threading.SendOrPostCallback FilmChangeNotifyOperationCompleted;

        private System.Threading.SendOrPostCallback FilmChangeNotifyXmlOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateScheduleReceiptPrintInfoOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateScheduleReceiptPrintInfoXmlOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;

        public Exam() {
            this.Url = "http://192.168.211.152:81/BusinessService/Exam.svc/soap11"; if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        new public string Url {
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

        new public bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        /// <remarks/>
        public event OrderNewCompletedEventHandler OrderNewCompleted;

        /// <remarks/>
        public event OrderNewXmlCompletedEventHandler OrderNewXmlCompleted;

        /// <remarks/>
        public event OrderCancelCompletedEventHandler OrderCancelCompleted;

        /// <remarks/>
        public event OrderCancelXmlCompletedEventHandler OrderCancelXmlCompleted;

        /// <remarks/>
        public event OrderStatusChangeCompletedEventHandler OrderStatusChangeCompleted;

        /// <remarks/>
        public event OrderStatusChangeXmlCompletedEventHandler OrderStatusChangeXmlCompleted;

        /// <remarks/>
        public event GetScheduleExamRequestListCompletedEventHandler GetScheduleExamRequestListCompleted;

        /// <remarks/>
        public event GetScheduleExamRequestListXmlCompletedEventHandler GetScheduleExamRequestListXmlCompleted;

        /// <remarks/>
        public event GetExamRequestScheduleArrangeCompletedEventHandler GetExamRequestScheduleArrangeCompleted;

        /// <remarks/>
        public event GetExamRequestScheduleArrangeXmlCompletedEventHandler GetExamRequestScheduleArrangeXmlCompleted;

        /// <remarks/>
        public event GetExamRequestScheduleArrangeMultipleCompletedEventHandler GetExamRequestScheduleArrangeMultipleCompleted;

        /// <remarks/>
        public event GetExamRequestScheduleArrangeMultipleXmlCompletedEventHandler GetExamRequestScheduleArrangeMultipleXmlCompleted;

        /// <remarks/>
        public event ScheduleRequestCompletedEventHandler ScheduleRequestCompleted;

        /// <remarks/>
        public event ScheduleRequestXmlCompletedEventHandler ScheduleRequestXmlCompleted;

        /// <remarks/>
        public event ScheduleRequestAsync1CompletedEventHandler ScheduleRequestAsync1Completed;

        /// <remarks/>
        public event ScheduleRequestAsyncXmlCompletedEventHandler ScheduleRequestAsyncXmlCompleted;

        /// <remarks/>
        public event ScheduleRequestMultipleCompletedEventHandler ScheduleRequestMultipleCompleted;

        /// <remarks/>
        public event ScheduleRequestMultipleXmlCompletedEventHandler ScheduleRequestMultipleXmlCompleted;

        /// <remarks/>
        public event ScheduleCancelCompletedEventHandler ScheduleCancelCompleted;

        /// <remarks/>
        public event ScheduleCancelXmlCompletedEventHandler ScheduleCancelXmlCompleted;

        /// <remarks/>
        public event GetExamRequestScheduleResultCompletedEventHandler GetExamRequestScheduleResultCompleted;

        /// <remarks/>
        public event GetExamRequestScheduleResultXmlCompletedEventHandler GetExamRequestScheduleResultXmlCompleted;

        /// <remarks/>
        public event GetExamRequestScheduleInfoListCompletedEventHandler GetExamRequestScheduleInfoListCompleted;

        /// <remarks/>
        public event GetExamRequestScheduleInfoListXmlCompletedEventHandler GetExamRequestScheduleInfoListXmlCompleted;

        /// <remarks/>
        public event ScheduleOrderNewCompletedEventHandler ScheduleOrderNewCompleted;

        /// <remarks/>
        public event ScheduleOrderNewXmlCompletedEventHandler ScheduleOrderNewXmlCompleted;

        /// <remarks/>
        public event QueueCompletedEventHandler QueueCompleted;

        /// <remarks/>
        public event QueueXmlCompletedEventHandler QueueXmlCompleted;

        /// <remarks/>
        public event SaveExamInfoCompletedEventHandler SaveExamInfoCompleted;

        /// <remarks/>
        public event SaveExamInfoXmlCompletedEventHandler SaveExamInfoXmlCompleted;

        /// <remarks/>
        public event SaveExamInfoExCompletedEventHandler SaveExamInfoExCompleted;

        /// <remarks/>
        public event SaveExamInfoExXmlCompletedEventHandler SaveExamInfoExXmlCompleted;

        /// <remarks/>
        public event SaveLabInfoExCompletedEventHandler SaveLabInfoExCompleted;

        /// <remarks/>
        public event SaveLabInfoExXmlCompletedEventHandler SaveLabInfoExXmlCompleted;

        /// <remarks/>
        public event SaveExamResultInfoCompletedEventHandler SaveExamResultInfoCompleted;

        /// <remarks/>
        public event SaveExamResultInfoXmlCompletedEventHandler SaveExamResultInfoXmlCompleted;

        /// <remarks/>
        public event SaveExamFileCompletedEventHandler SaveExamFileCompleted;

        /// <remarks/>
        public event SaveExamFileXmlCompletedEventHandler SaveExamFileXmlCompleted;

        /// <remarks/>
        public event GetExamInfoCompletedEventHandler GetExamInfoCompleted;

        /// <remarks/>
        public event GetExamInfoXmlCompletedEventHandler GetExamInfoXmlCompleted;

        /// <remarks/>
        public event GetExamResultInfoCompletedEventHandler GetExamResultInfoCompleted;

        /// <remarks/>
        public event GetExamResultInfoXmlCompletedEventHandler GetExamResultInfoXmlCompleted;
    }
}
