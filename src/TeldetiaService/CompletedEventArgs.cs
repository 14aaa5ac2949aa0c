// Missing part of the wsdl.exe proxy beside it (pattern of Exam.cs): the *CompletedEventArgs the
// TeldetiaService.cs delegates name. Result is results[0] of the operation, cast to its return type.
// FilmChangeNotify/UpdateScheduleReceiptPrintInfo have no operation method in the proxy; their
// typed Result is taken as BaseResult like the other notify/update operations.
namespace Medical.Common.TeldetiaService {
    using System;
    using System.ComponentModel;

    public partial class ExamConsultRequestCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal ExamConsultRequestCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public BaseResult Result { get { this.RaiseExceptionIfNecessary(); return ((BaseResult)(this.results[0])); } }
    }

    public partial class ExamConsultRequestXmlCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal ExamConsultRequestXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class ExamConsultResultCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal ExamConsultResultCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public ListResultOfExamConsultRequestWithResultInfoVZg_PRWhb Result { get { this.RaiseExceptionIfNecessary(); return ((ListResultOfExamConsultRequestWithResultInfoVZg_PRWhb)(this.results[0])); } }
    }

    public partial class ExamConsultResultXmlCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal ExamConsultResultXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class ExamConsultWorkflowListCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal ExamConsultWorkflowListCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public PageResultOfExamConsultWorkflowVZg_PRWhb Result { get { this.RaiseExceptionIfNecessary(); return ((PageResultOfExamConsultWorkflowVZg_PRWhb)(this.results[0])); } }
    }

    public partial class ExamConsultWorkflowListXmlCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal ExamConsultWorkflowListXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class ExamDiagnosisRequestCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal ExamDiagnosisRequestCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public BaseResult Result { get { this.RaiseExceptionIfNecessary(); return ((BaseResult)(this.results[0])); } }
    }

    public partial class ExamDiagnosisRequestXmlCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal ExamDiagnosisRequestXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class ExamDiagnosisResultCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal ExamDiagnosisResultCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public ListResultOfExamDiagnosisResultInfoVZg_PRWhb Result { get { this.RaiseExceptionIfNecessary(); return ((ListResultOfExamDiagnosisResultInfoVZg_PRWhb)(this.results[0])); } }
    }

    public partial class ExamDiagnosisResultXmlCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal ExamDiagnosisResultXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class ExamDiagnosisWorkflowListCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal ExamDiagnosisWorkflowListCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public PageResultOfExamDiagnosisWorkflowVZg_PRWhb Result { get { this.RaiseExceptionIfNecessary(); return ((PageResultOfExamDiagnosisWorkflowVZg_PRWhb)(this.results[0])); } }
    }

    public partial class ExamDiagnosisWorkflowListXmlCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal ExamDiagnosisWorkflowListXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class FilmChangeNotifyCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal FilmChangeNotifyCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public BaseResult Result { get { this.RaiseExceptionIfNecessary(); return ((BaseResult)(this.results[0])); } }
    }

    public partial class FilmChangeNotifyXmlCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal FilmChangeNotifyXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class GetExamDocumentInfoCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetExamDocumentInfoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public ListResultOfDocumentInfo50dN0FQm Result { get { this.RaiseExceptionIfNecessary(); return ((ListResultOfDocumentInfo50dN0FQm)(this.results[0])); } }
    }

    public partial class GetExamDocumentInfoXmlCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetExamDocumentInfoXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class GetExamInfoCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetExamInfoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public PageResultOfExamInfoVZg_PRWhb Result { get { this.RaiseExceptionIfNecessary(); return ((PageResultOfExamInfoVZg_PRWhb)(this.results[0])); } }
    }

    public partial class GetExamInfoXmlCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetExamInfoXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class GetExamRequestScheduleArrangeCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetExamRequestScheduleArrangeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public ModelResultOfExamRequestScheduleArrangeResultInfoVZg_PRWhb Result { get { this.RaiseExceptionIfNecessary(); return ((ModelResultOfExamRequestScheduleArrangeResultInfoVZg_PRWhb)(this.results[0])); } }
    }

    public partial class GetExamRequestScheduleArrangeMultipleCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetExamRequestScheduleArrangeMultipleCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public ListResultOfExamRequestScheduleArrangeResultInfoVZg_PRWhb Result { get { this.RaiseExceptionIfNecessary(); return ((ListResultOfExamRequestScheduleArrangeResultInfoVZg_PRWhb)(this.results[0])); } }
    }

    public partial class GetExamRequestScheduleArrangeMultipleXmlCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetExamRequestScheduleArrangeMultipleXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class GetExamRequestScheduleArrangeXmlCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetExamRequestScheduleArrangeXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class GetExamRequestScheduleInfoListCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetExamRequestScheduleInfoListCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public PageListResultOfPatientVisitExam50dN0FQm Result { get { this.RaiseExceptionIfNecessary(); return ((PageListResultOfPatientVisitExam50dN0FQm)(this.results[0])); } }
    }

    public partial class GetExamRequestScheduleInfoListXmlCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetExamRequestScheduleInfoListXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class GetExamRequestScheduleResultCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetExamRequestScheduleResultCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public ModelResultOfScheduleResultInfoVZg_PRWhb Result { get { this.RaiseExceptionIfNecessary(); return ((ModelResultOfScheduleResultInfoVZg_PRWhb)(this.results[0])); } }
    }

    public partial class GetExamRequestScheduleResultXmlCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetExamRequestScheduleResultXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class GetExamResultInfoCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetExamResultInfoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public ListResultOfObservationResultVZg_PRWhb Result { get { this.RaiseExceptionIfNecessary(); return ((ListResultOfObservationResultVZg_PRWhb)(this.results[0])); } }
    }

    public partial class GetExamResultInfoXmlCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetExamResultInfoXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class GetOrganiztionServiceCenterListCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetOrganiztionServiceCenterListCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public ListResultOfOrganiztionServiceCenterVZg_PRWhb Result { get { this.RaiseExceptionIfNecessary(); return ((ListResultOfOrganiztionServiceCenterVZg_PRWhb)(this.results[0])); } }
    }

    public partial class GetOrganiztionServiceCenterListXmlCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetOrganiztionServiceCenterListXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class GetScheduleExamRequestListCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetScheduleExamRequestListCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public ListResultOfPatientVisitExam50dN0FQm Result { get { this.RaiseExceptionIfNecessary(); return ((ListResultOfPatientVisitExam50dN0FQm)(this.results[0])); } }
    }

    public partial class GetScheduleExamRequestListXmlCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetScheduleExamRequestListXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class ImageChangeNotifyCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal ImageChangeNotifyCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public BaseResult Result { get { this.RaiseExceptionIfNecessary(); return ((BaseResult)(this.results[0])); } }
    }

    public partial class ImageChangeNotifyXmlCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal ImageChangeNotifyXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class OrderCancelCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal OrderCancelCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public BaseResult Result { get { this.RaiseExceptionIfNecessary(); return ((BaseResult)(this.results[0])); } }
    }

    public partial class OrderCancelXmlCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal OrderCancelXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class OrderNewCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal OrderNewCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public BaseResult Result { get { this.RaiseExceptionIfNecessary(); return ((BaseResult)(this.results[0])); } }
    }

    public partial class OrderNewXmlCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal OrderNewXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class OrderStatusChangeCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal OrderStatusChangeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public BaseResult Result { get { this.RaiseExceptionIfNecessary(); return ((BaseResult)(this.results[0])); } }
    }

    public partial class OrderStatusChangeXmlCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal OrderStatusChangeXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class ProcessExamConsultWorkflowCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal ProcessExamConsultWorkflowCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public BaseResult Result { get { this.RaiseExceptionIfNecessary(); return ((BaseResult)(this.results[0])); } }
    }

    public partial class ProcessExamConsultWorkflowXmlCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal ProcessExamConsultWorkflowXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class ProcessExamDiagnosisWorkflowCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal ProcessExamDiagnosisWorkflowCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public BaseResult Result { get { this.RaiseExceptionIfNecessary(); return ((BaseResult)(this.results[0])); } }
    }

    public partial class ProcessExamDiagnosisWorkflowXmlCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal ProcessExamDiagnosisWorkflowXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class QueueCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal QueueCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public ModelResultOfQueueResultInfoVZg_PRWhb Result { get { this.RaiseExceptionIfNecessary(); return ((ModelResultOfQueueResultInfoVZg_PRWhb)(this.results[0])); } }
    }

    public partial class QueueXmlCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal QueueXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class SaveExamConsultResultInfoCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SaveExamConsultResultInfoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public BaseResult Result { get { this.RaiseExceptionIfNecessary(); return ((BaseResult)(this.results[0])); } }
    }

    public partial class SaveExamConsultResultInfoXmlCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SaveExamConsultResultInfoXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class SaveExamConsultWorkflowCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SaveExamConsultWorkflowCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public BaseResult Result { get { this.RaiseExceptionIfNecessary(); return ((BaseResult)(this.results[0])); } }
    }

    public partial class SaveExamConsultWorkflowXmlCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SaveExamConsultWorkflowXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class SaveExamDiagnosisWorkflowCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SaveExamDiagnosisWorkflowCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public BaseResult Result { get { this.RaiseExceptionIfNecessary(); return ((BaseResult)(this.results[0])); } }
    }

    public partial class SaveExamDiagnosisWorkflowXmlCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SaveExamDiagnosisWorkflowXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class SaveExamFileCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SaveExamFileCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public BaseResult Result { get { this.RaiseExceptionIfNecessary(); return ((BaseResult)(this.results[0])); } }
    }

    public partial class SaveExamFileXmlCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SaveExamFileXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class SaveExamInfoCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SaveExamInfoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public BaseResult Result { get { this.RaiseExceptionIfNecessary(); return ((BaseResult)(this.results[0])); } }
    }

    public partial class SaveExamInfoExCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SaveExamInfoExCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public ModelResultOfguid Result { get { this.RaiseExceptionIfNecessary(); return ((ModelResultOfguid)(this.results[0])); } }
    }

    public partial class SaveExamInfoExXmlCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SaveExamInfoExXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class SaveExamInfoXmlCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SaveExamInfoXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class SaveExamResultInfoCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SaveExamResultInfoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public ListResultOfguid Result { get { this.RaiseExceptionIfNecessary(); return ((ListResultOfguid)(this.results[0])); } }
    }

    public partial class SaveExamResultInfoXmlCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SaveExamResultInfoXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class SaveLabInfoExCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SaveLabInfoExCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public ModelResultOfguid Result { get { this.RaiseExceptionIfNecessary(); return ((ModelResultOfguid)(this.results[0])); } }
    }

    public partial class SaveLabInfoExXmlCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SaveLabInfoExXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class ScheduleCancelCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal ScheduleCancelCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public BaseResult Result { get { this.RaiseExceptionIfNecessary(); return ((BaseResult)(this.results[0])); } }
    }

    public partial class ScheduleCancelXmlCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal ScheduleCancelXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class ScheduleOrderNewCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal ScheduleOrderNewCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public BaseResult Result { get { this.RaiseExceptionIfNecessary(); return ((BaseResult)(this.results[0])); } }
    }

    public partial class ScheduleOrderNewXmlCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal ScheduleOrderNewXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class ScheduleRequestAsync1CompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal ScheduleRequestAsync1CompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public ModelResultOfScheduleResultInfoVZg_PRWhb Result { get { this.RaiseExceptionIfNecessary(); return ((ModelResultOfScheduleResultInfoVZg_PRWhb)(this.results[0])); } }
    }

    public partial class ScheduleRequestAsyncXmlCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal ScheduleRequestAsyncXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class ScheduleRequestCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal ScheduleRequestCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public ModelResultOfScheduleResultInfoVZg_PRWhb Result { get { this.RaiseExceptionIfNecessary(); return ((ModelResultOfScheduleResultInfoVZg_PRWhb)(this.results[0])); } }
    }

    public partial class ScheduleRequestMultipleCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal ScheduleRequestMultipleCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public ListResultOfScheduleResultInfoVZg_PRWhb Result { get { this.RaiseExceptionIfNecessary(); return ((ListResultOfScheduleResultInfoVZg_PRWhb)(this.results[0])); } }
    }

    public partial class ScheduleRequestMultipleXmlCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal ScheduleRequestMultipleXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class ScheduleRequestXmlCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal ScheduleRequestXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class UpdateScheduleReceiptPrintInfoCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal UpdateScheduleReceiptPrintInfoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public BaseResult Result { get { this.RaiseExceptionIfNecessary(); return ((BaseResult)(this.results[0])); } }
    }

    public partial class UpdateScheduleReceiptPrintInfoXmlCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal UpdateScheduleReceiptPrintInfoXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

}
