namespace Medical.Common.TeldetiaService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel.Exam")]
    public class ExamDiagnosisRequest {
        
        private string auditOrgIDField;
        
        private string diagnosisOrgIDField;
        
        private string diagnosisRequestDateField;
        
        private string diagnosisRequestOrgIDField;
        
        private string diagnosisRequestUIDField;
        
        private string diagnosisServiceCenterUIDField;
        
        private string diagnosisTypeField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AuditOrgID {
            get {
                return this.auditOrgIDField;
            }
            set {
                this.auditOrgIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DiagnosisOrgID {
            get {
                return this.diagnosisOrgIDField;
            }
            set {
                this.diagnosisOrgIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DiagnosisRequestDate {
            get {
                return this.diagnosisRequestDateField;
            }
            set {
                this.diagnosisRequestDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DiagnosisRequestOrgID {
            get {
                return this.diagnosisRequestOrgIDField;
            }
            set {
                this.diagnosisRequestOrgIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DiagnosisRequestUID {
            get {
                return this.diagnosisRequestUIDField;
            }
            set {
                this.diagnosisRequestUIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DiagnosisServiceCenterUID {
            get {
                return this.diagnosisServiceCenterUIDField;
            }
            set {
                this.diagnosisServiceCenterUIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DiagnosisType {
            get {
                return this.diagnosisTypeField;
            }
            set {
                this.diagnosisTypeField = value;
            }
        }
    }
}
