namespace Medical.Common.TeldetiaService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel")]
    public class DocumentInfo {
        
        private string businessIDField;
        
        private string businessTypeField;
        
        private string classCodeField;
        
        private string createOrganizationIDField;
        
        private string[] dICOMDownloadListField;
        
        private string dicomdirPathField;
        
        private string eWorldViewerUrlField;
        
        private string entryUUIDField;
        
        private string fileBusinessViewUrlField;
        
        private System.Nullable<System.DateTime> fileCreateTimeField;
        
        private bool fileCreateTimeFieldSpecified;
        
        private string fileCreateUserIDField;
        
        private string fileCreateUserNameField;
        
        private bool fileDeleteFlagField;
        
        private bool fileDeleteFlagFieldSpecified;
        
        private string fileDownloadUrlField;
        
        private string filePathField;
        
        private string filePrintUrlField;
        
        private string fileSHAField;
        
        private string fileSizeField;
        
        private string fileUIDField;
        
        private string fileViewUrlField;
        
        private System.Nullable<bool> folderFlagField;
        
        private bool folderFlagFieldSpecified;
        
        private string formatCodeField;
        
        private bool migrationFlagField;
        
        private bool migrationFlagFieldSpecified;
        
        private string mimeTypeField;
        
        private string originalFileNameField;
        
        private System.Nullable<int> pageCountField;
        
        private bool pageCountFieldSpecified;
        
        private string parentFileUIDField;
        
        private string titleField;
        
        private string typeCodeField;
        
        private string uniqueIDField;
        
        private System.Nullable<System.DateTime> uploadTimeField;
        
        private bool uploadTimeFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string BusinessID {
            get {
                return this.businessIDField;
            }
            set {
                this.businessIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string BusinessType {
            get {
                return this.businessTypeField;
            }
            set {
                this.businessTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ClassCode {
            get {
                return this.classCodeField;
            }
            set {
                this.classCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CreateOrganizationID {
            get {
                return this.createOrganizationIDField;
            }
            set {
                this.createOrganizationIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public string[] DICOMDownloadList {
            get {
                return this.dICOMDownloadListField;
            }
            set {
                this.dICOMDownloadListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DicomdirPath {
            get {
                return this.dicomdirPathField;
            }
            set {
                this.dicomdirPathField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string EWorldViewerUrl {
            get {
                return this.eWorldViewerUrlField;
            }
            set {
                this.eWorldViewerUrlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string EntryUUID {
            get {
                return this.entryUUIDField;
            }
            set {
                this.entryUUIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FileBusinessViewUrl {
            get {
                return this.fileBusinessViewUrlField;
            }
            set {
                this.fileBusinessViewUrlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> FileCreateTime {
            get {
                return this.fileCreateTimeField;
            }
            set {
                this.fileCreateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FileCreateTimeSpecified {
            get {
                return this.fileCreateTimeFieldSpecified;
            }
            set {
                this.fileCreateTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FileCreateUserID {
            get {
                return this.fileCreateUserIDField;
            }
            set {
                this.fileCreateUserIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FileCreateUserName {
            get {
                return this.fileCreateUserNameField;
            }
            set {
                this.fileCreateUserNameField = value;
            }
        }
        
        public bool FileDeleteFlag {
            get {
                return this.fileDeleteFlagField;
            }
            set {
                this.fileDeleteFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FileDeleteFlagSpecified {
            get {
                return this.fileDeleteFlagFieldSpecified;
            }
            set {
                this.fileDeleteFlagFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FileDownloadUrl {
            get {
                return this.fileDownloadUrlField;
            }
            set {
                this.fileDownloadUrlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FilePath {
            get {
                return this.filePathField;
            }
            set {
                this.filePathField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FilePrintUrl {
            get {
                return this.filePrintUrlField;
            }
            set {
                this.filePrintUrlField = value;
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
        public string FileSize {
            get {
                return this.fileSizeField;
            }
            set {
                this.fileSizeField = value;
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
        public string FileViewUrl {
            get {
                return this.fileViewUrlField;
            }
            set {
                this.fileViewUrlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> FolderFlag {
            get {
                return this.folderFlagField;
            }
            set {
                this.folderFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FolderFlagSpecified {
            get {
                return this.folderFlagFieldSpecified;
            }
            set {
                this.folderFlagFieldSpecified = value;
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
        
        public bool MigrationFlag {
            get {
                return this.migrationFlagField;
            }
            set {
                this.migrationFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MigrationFlagSpecified {
            get {
                return this.migrationFlagFieldSpecified;
            }
            set {
                this.migrationFlagFieldSpecified = value;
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
        public string OriginalFileName {
            get {
                return this.originalFileNameField;
            }
            set {
                this.originalFileNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> PageCount {
            get {
                return this.pageCountField;
            }
            set {
                this.pageCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PageCountSpecified {
            get {
                return this.pageCountFieldSpecified;
            }
            set {
                this.pageCountFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ParentFileUID {
            get {
                return this.parentFileUIDField;
            }
            set {
                this.parentFileUIDField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UniqueID {
            get {
                return this.uniqueIDField;
            }
            set {
                this.uniqueIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> UploadTime {
            get {
                return this.uploadTimeField;
            }
            set {
                this.uploadTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UploadTimeSpecified {
            get {
                return this.uploadTimeFieldSpecified;
            }
            set {
                this.uploadTimeFieldSpecified = value;
            }
        }
    }

}
