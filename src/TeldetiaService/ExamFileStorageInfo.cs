namespace Medical.Common.TeldetiaService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel.Exam")]
    public class ExamFileStorageInfo {
        
        private string accessIdField;
        
        private DicomStudyTbl[] dicomStudyListField;
        
        private string fileRelativePathField;
        
        private string fileSHAField;
        
        private System.Nullable<int> fileSizeField;
        
        private bool fileSizeFieldSpecified;
        
        private string formatCodeField;
        
        private string mediaHostField;
        
        private string mediaUIDField;
        
        private string mimeTypeField;
        
        private string pathField;
        
        private string titleField;
        
        private string typeCodeField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AccessId {
            get {
                return this.accessIdField;
            }
            set {
                this.accessIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel")]
        public DicomStudyTbl[] DicomStudyList {
            get {
                return this.dicomStudyListField;
            }
            set {
                this.dicomStudyListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FileRelativePath {
            get {
                return this.fileRelativePathField;
            }
            set {
                this.fileRelativePathField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FileSHA {
            get {
                return this.fileSHAField;
            }
            set {
                this.fileSHAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> FileSize {
            get {
                return this.fileSizeField;
            }
            set {
                this.fileSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FileSizeSpecified {
            get {
                return this.fileSizeFieldSpecified;
            }
            set {
                this.fileSizeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FormatCode {
            get {
                return this.formatCodeField;
            }
            set {
                this.formatCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MediaHost {
            get {
                return this.mediaHostField;
            }
            set {
                this.mediaHostField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MediaUID {
            get {
                return this.mediaUIDField;
            }
            set {
                this.mediaUIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MimeType {
            get {
                return this.mimeTypeField;
            }
            set {
                this.mimeTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Path {
            get {
                return this.pathField;
            }
            set {
                this.pathField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TypeCode {
            get {
                return this.typeCodeField;
            }
            set {
                this.typeCodeField = value;
            }
        }
    }
}
