namespace Medical.Common.TeldetiaService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExamInfoWithFile))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExamConsultRequestInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExamDiagnosisRequestInfo))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel.Exam")]
    public class ExamInfo {
        
        private ExamDiagnosisRequest[] examDiagnosisRequestListField;
        
        private ObservationRequest observationRequestField;
        
        private ObservationResult[] observationResultListField;
        
        private ObservationSchedule observationScheduleField;
        
        private Patient patientField;
        
        private Visit visitField;
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public ExamDiagnosisRequest[] ExamDiagnosisRequestList {
            get {
                return this.examDiagnosisRequestListField;
            }
            set {
                this.examDiagnosisRequestListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ObservationRequest ObservationRequest {
            get {
                return this.observationRequestField;
            }
            set {
                this.observationRequestField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public ObservationResult[] ObservationResultList {
            get {
                return this.observationResultListField;
            }
            set {
                this.observationResultListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ObservationSchedule ObservationSchedule {
            get {
                return this.observationScheduleField;
            }
            set {
                this.observationScheduleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Patient Patient {
            get {
                return this.patientField;
            }
            set {
                this.patientField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Visit Visit {
            get {
                return this.visitField;
            }
            set {
                this.visitField = value;
            }
        }
    }
}
