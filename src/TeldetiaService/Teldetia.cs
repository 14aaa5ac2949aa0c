namespace Medical.Common.TeldetiaService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LabInfoWithFile))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel.Exam")]
    public partial class LabInfo {
        
        private ObservationRequest observationRequestField;
        
        private LabObservationResult[] observationResultListField;
        
        private Patient patientField;
        
        private Visit visitField;
        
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
        public LabObservationResult[] ObservationResultList {
            get {
                return this.observationResultListField;
            }
            set {
                this.observationResultListField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel.Exam")]
    public partial class LabObservationResult {
        
        private string abnormalFlagsField;
        
        private string lowerLimitField;
        
        private string memoField;
        
        private string observationIDField;
        
        private LabObservationResult[] observationResultASTListField;
        
        private string observationTextField;
        
        private string referencesRangeField;
        
        private string setIDField;
        
        private string subIDField;
        
        private string upperLimitField;
        
        private string valueCodeField;
        
        private string valueTextField;
        
        private string valueUnitsField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AbnormalFlags {
            get {
                return this.abnormalFlagsField;
            }
            set {
                this.abnormalFlagsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string LowerLimit {
            get {
                return this.lowerLimitField;
            }
            set {
                this.lowerLimitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Memo {
            get {
                return this.memoField;
            }
            set {
                this.memoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ObservationID {
            get {
                return this.observationIDField;
            }
            set {
                this.observationIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public LabObservationResult[] ObservationResultASTList {
            get {
                return this.observationResultASTListField;
            }
            set {
                this.observationResultASTListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ObservationText {
            get {
                return this.observationTextField;
            }
            set {
                this.observationTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ReferencesRange {
            get {
                return this.referencesRangeField;
            }
            set {
                this.referencesRangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SetID {
            get {
                return this.setIDField;
            }
            set {
                this.setIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SubID {
            get {
                return this.subIDField;
            }
            set {
                this.subIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UpperLimit {
            get {
                return this.upperLimitField;
            }
            set {
                this.upperLimitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ValueCode {
            get {
                return this.valueCodeField;
            }
            set {
                this.valueCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ValueText {
            get {
                return this.valueTextField;
            }
            set {
                this.valueTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ValueUnits {
            get {
                return this.valueUnitsField;
            }
            set {
                this.valueUnitsField = value;
            }
        }
    }
}
