namespace Medical.Common.TeldetiaService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel")]
    public class DicomStudyTbl {
        
        private string accessionNumberField;
        
        private string fileUIDField;
        
        private string modalityInStudyField;
        
        private string patientIDField;
        
        private string patientNameField;
        
        private System.Nullable<System.DateTime> studyDateTimeField;
        
        private bool studyDateTimeFieldSpecified;
        
        private string studyIDField;
        
        private string studyInstanceUIDField;
        
        private System.Nullable<long> studySeqField;
        
        private bool studySeqFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AccessionNumber {
            get {
                return this.accessionNumberField;
            }
            set {
                this.accessionNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FileUID {
            get {
                return this.fileUIDField;
            }
            set {
                this.fileUIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ModalityInStudy {
            get {
                return this.modalityInStudyField;
            }
            set {
                this.modalityInStudyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PatientID {
            get {
                return this.patientIDField;
            }
            set {
                this.patientIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PatientName {
            get {
                return this.patientNameField;
            }
            set {
                this.patientNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> StudyDateTime {
            get {
                return this.studyDateTimeField;
            }
            set {
                this.studyDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StudyDateTimeSpecified {
            get {
                return this.studyDateTimeFieldSpecified;
            }
            set {
                this.studyDateTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StudyID {
            get {
                return this.studyIDField;
            }
            set {
                this.studyIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StudyInstanceUID {
            get {
                return this.studyInstanceUIDField;
            }
            set {
                this.studyInstanceUIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> StudySeq {
            get {
                return this.studySeqField;
            }
            set {
                this.studySeqField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StudySeqSpecified {
            get {
                return this.studySeqFieldSpecified;
            }
            set {
                this.studySeqFieldSpecified = value;
            }
        }
    }

}
