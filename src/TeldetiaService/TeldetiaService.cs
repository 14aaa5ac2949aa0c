namespace Medical.Common.TeldetiaService {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void ExamConsultRequestCompletedEventHandler(object sender, ExamConsultRequestCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void ExamConsultRequestXmlCompletedEventHandler(object sender, ExamConsultRequestXmlCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void ExamConsultResultCompletedEventHandler(object sender, ExamConsultResultCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void ExamConsultResultXmlCompletedEventHandler(object sender, ExamConsultResultXmlCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void ExamConsultWorkflowListCompletedEventHandler(object sender, ExamConsultWorkflowListCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void ExamConsultWorkflowListXmlCompletedEventHandler(object sender, ExamConsultWorkflowListXmlCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void ExamDiagnosisRequestCompletedEventHandler(object sender, ExamDiagnosisRequestCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void ExamDiagnosisRequestXmlCompletedEventHandler(object sender, ExamDiagnosisRequestXmlCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void ExamDiagnosisResultCompletedEventHandler(object sender, ExamDiagnosisResultCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void ExamDiagnosisResultXmlCompletedEventHandler(object sender, ExamDiagnosisResultXmlCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void ExamDiagnosisWorkflowListCompletedEventHandler(object sender, ExamDiagnosisWorkflowListCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void ExamDiagnosisWorkflowListXmlCompletedEventHandler(object sender, ExamDiagnosisWorkflowListXmlCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void FilmChangeNotifyCompletedEventHandler(object sender, FilmChangeNotifyCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void FilmChangeNotifyXmlCompletedEventHandler(object sender, FilmChangeNotifyXmlCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void GetExamDocumentInfoCompletedEventHandler(object sender, GetExamDocumentInfoCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void GetExamDocumentInfoXmlCompletedEventHandler(object sender, GetExamDocumentInfoXmlCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void GetExamInfoCompletedEventHandler(object sender, GetExamInfoCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void GetExamInfoXmlCompletedEventHandler(object sender, GetExamInfoXmlCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void GetExamRequestScheduleArrangeCompletedEventHandler(object sender, GetExamRequestScheduleArrangeCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void GetExamRequestScheduleArrangeMultipleCompletedEventHandler(object sender, GetExamRequestScheduleArrangeMultipleCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void GetExamRequestScheduleArrangeMultipleXmlCompletedEventHandler(object sender, GetExamRequestScheduleArrangeMultipleXmlCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void GetExamRequestScheduleArrangeXmlCompletedEventHandler(object sender, GetExamRequestScheduleArrangeXmlCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void GetExamRequestScheduleInfoListCompletedEventHandler(object sender, GetExamRequestScheduleInfoListCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void GetExamRequestScheduleInfoListXmlCompletedEventHandler(object sender, GetExamRequestScheduleInfoListXmlCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void GetExamRequestScheduleResultCompletedEventHandler(object sender, GetExamRequestScheduleResultCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void GetExamRequestScheduleResultXmlCompletedEventHandler(object sender, GetExamRequestScheduleResultXmlCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void GetExamResultInfoCompletedEventHandler(object sender, GetExamResultInfoCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void GetExamResultInfoXmlCompletedEventHandler(object sender, GetExamResultInfoXmlCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void GetOrganiztionServiceCenterListCompletedEventHandler(object sender, GetOrganiztionServiceCenterListCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void GetOrganiztionServiceCenterListXmlCompletedEventHandler(object sender, GetOrganiztionServiceCenterListXmlCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void GetScheduleExamRequestListCompletedEventHandler(object sender, GetScheduleExamRequestListCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void GetScheduleExamRequestListXmlCompletedEventHandler(object sender, GetScheduleExamRequestListXmlCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void ImageChangeNotifyCompletedEventHandler(object sender, ImageChangeNotifyCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void ImageChangeNotifyXmlCompletedEventHandler(object sender, ImageChangeNotifyXmlCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void OrderCancelCompletedEventHandler(object sender, OrderCancelCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void OrderCancelXmlCompletedEventHandler(object sender, OrderCancelXmlCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void OrderNewCompletedEventHandler(object sender, OrderNewCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void OrderNewXmlCompletedEventHandler(object sender, OrderNewXmlCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void OrderStatusChangeCompletedEventHandler(object sender, OrderStatusChangeCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void OrderStatusChangeXmlCompletedEventHandler(object sender, OrderStatusChangeXmlCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void ProcessExamConsultWorkflowCompletedEventHandler(object sender, ProcessExamConsultWorkflowCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void ProcessExamConsultWorkflowXmlCompletedEventHandler(object sender, ProcessExamConsultWorkflowXmlCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void ProcessExamDiagnosisWorkflowCompletedEventHandler(object sender, ProcessExamDiagnosisWorkflowCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void ProcessExamDiagnosisWorkflowXmlCompletedEventHandler(object sender, ProcessExamDiagnosisWorkflowXmlCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void QueueCompletedEventHandler(object sender, QueueCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void QueueXmlCompletedEventHandler(object sender, QueueXmlCompletedEventArgs e);

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    public enum ResultCodeEnum {
        
        Fail,
        
        Success=1,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void SaveExamConsultResultInfoCompletedEventHandler(object sender, SaveExamConsultResultInfoCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void SaveExamConsultResultInfoXmlCompletedEventHandler(object sender, SaveExamConsultResultInfoXmlCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void SaveExamConsultWorkflowCompletedEventHandler(object sender, SaveExamConsultWorkflowCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void SaveExamConsultWorkflowXmlCompletedEventHandler(object sender, SaveExamConsultWorkflowXmlCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void SaveExamDiagnosisWorkflowCompletedEventHandler(object sender, SaveExamDiagnosisWorkflowCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void SaveExamDiagnosisWorkflowXmlCompletedEventHandler(object sender, SaveExamDiagnosisWorkflowXmlCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void SaveExamFileCompletedEventHandler(object sender, SaveExamFileCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void SaveExamFileXmlCompletedEventHandler(object sender, SaveExamFileXmlCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void SaveExamInfoCompletedEventHandler(object sender, SaveExamInfoCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void SaveExamInfoExCompletedEventHandler(object sender, SaveExamInfoExCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void SaveExamInfoExXmlCompletedEventHandler(object sender, SaveExamInfoExXmlCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void SaveExamInfoXmlCompletedEventHandler(object sender, SaveExamInfoXmlCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void SaveExamResultInfoCompletedEventHandler(object sender, SaveExamResultInfoCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void SaveExamResultInfoXmlCompletedEventHandler(object sender, SaveExamResultInfoXmlCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void SaveLabInfoExCompletedEventHandler(object sender, SaveLabInfoExCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void SaveLabInfoExXmlCompletedEventHandler(object sender, SaveLabInfoExXmlCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void ScheduleCancelCompletedEventHandler(object sender, ScheduleCancelCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void ScheduleCancelXmlCompletedEventHandler(object sender, ScheduleCancelXmlCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void ScheduleOrderNewCompletedEventHandler(object sender, ScheduleOrderNewCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void ScheduleOrderNewXmlCompletedEventHandler(object sender, ScheduleOrderNewXmlCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void ScheduleRequestAsync1CompletedEventHandler(object sender, ScheduleRequestAsync1CompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void ScheduleRequestAsyncXmlCompletedEventHandler(object sender, ScheduleRequestAsyncXmlCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void ScheduleRequestCompletedEventHandler(object sender, ScheduleRequestCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void ScheduleRequestMultipleCompletedEventHandler(object sender, ScheduleRequestMultipleCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void ScheduleRequestMultipleXmlCompletedEventHandler(object sender, ScheduleRequestMultipleXmlCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void ScheduleRequestXmlCompletedEventHandler(object sender, ScheduleRequestXmlCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void UpdateScheduleReceiptPrintInfoCompletedEventHandler(object sender, UpdateScheduleReceiptPrintInfoCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void UpdateScheduleReceiptPrintInfoXmlCompletedEventHandler(object sender, UpdateScheduleReceiptPrintInfoXmlCompletedEventArgs e);
}
