// Missing part of the wsdl.exe proxy beside it: the result wrappers and models that the Exam
// operations name (WCF data contracts of IMCIS.BusinessModel[.Exam]; "VZg_PRWhb"/"50dN0FQm" are WCF's
// hashes of those namespaces in generic type names). They are declared without members: the
// XML-string operations that TeldetiaJk calls do not use these types, and no caller reads a typed
// result; they let the typed operations compile and serialize.
namespace Medical.Common.TeldetiaService {
    using System.Xml.Serialization;

    [XmlType(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel")]
    public partial class BaseResult {}

    [XmlType(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel")]
    public partial class ModelResultOfExamRequestScheduleArrangeResultInfoVZg_PRWhb : BaseResult {}

    [XmlType(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel")]
    public partial class ModelResultOfScheduleResultInfoVZg_PRWhb : BaseResult {}

    [XmlType(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel")]
    public partial class ModelResultOfQueueResultInfoVZg_PRWhb : BaseResult {}

    [XmlType(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel")]
    public partial class ModelResultOfguid : BaseResult {}

    [XmlType(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel")]
    public partial class PageResultOfExamInfoVZg_PRWhb : BaseResult {}

    [XmlType(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel")]
    public partial class PageResultOfExamDiagnosisWorkflowVZg_PRWhb : BaseResult {}

    [XmlType(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel")]
    public partial class PageResultOfExamConsultWorkflowVZg_PRWhb : BaseResult {}

    [XmlType(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel")]
    public partial class PageListResultOfPatientVisitExam50dN0FQm : BaseResult {}

    [XmlType(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel")]
    public partial class ListResultOfExamRequestScheduleArrangeResultInfoVZg_PRWhb : BaseResult {}

    [XmlType(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel")]
    public partial class ListResultOfScheduleResultInfoVZg_PRWhb : BaseResult {}

    [XmlType(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel")]
    public partial class ListResultOfObservationResultVZg_PRWhb : BaseResult {}

    [XmlType(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel")]
    public partial class ListResultOfOrganiztionServiceCenterVZg_PRWhb : BaseResult {}

    [XmlType(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel")]
    public partial class ListResultOfExamDiagnosisResultInfoVZg_PRWhb : BaseResult {}

    [XmlType(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel")]
    public partial class ListResultOfExamConsultRequestWithResultInfoVZg_PRWhb : BaseResult {}

    [XmlType(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel")]
    public partial class ListResultOfPatientVisitExam50dN0FQm : BaseResult {}

    [XmlType(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel")]
    public partial class ListResultOfDocumentInfo50dN0FQm : BaseResult {}

    [XmlType(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel")]
    public partial class ListResultOfguid : BaseResult {}

    [XmlType(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel.Exam")]
    public partial class ScheduleResultInfo : BaseResult {}

    [XmlType(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel.Exam")]
    public partial class OrderNew {}

    [XmlType(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel.Exam")]
    public partial class ProcessExamDiagnosisWorkflowInfo {}

    [XmlType(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel.Exam")]
    public partial class ProcessExamConsultWorkflowInfo {}

    [XmlType(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel.Exam")]
    public partial class ExamConsultResultInfo {}

    [XmlType(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel.Exam")]
    public partial class ExamConsultResultQuery {}

    [XmlType(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel.Exam")]
    public partial class ExamConsultResult {}

    [XmlType(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel.Exam")]
    public partial class ImageNotifyInfo {}

    [XmlInclude(typeof(PatientVisit))]
    [XmlType(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel")]
    public partial class PatientIndexTbl {}

    [XmlType(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel")]
    public partial class PatientVisitExam : PatientVisitObservationRequest {}
}
