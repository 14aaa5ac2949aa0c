namespace Medical.Common.TeldetiaService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel.Exam")]
    public partial class ExamDiagnosisResultQuery {
        
        private string diagnosisRequestUIDField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DiagnosisRequestUID {
            get {
                return this.diagnosisRequestUIDField;
            }
            set {
                this.diagnosisRequestUIDField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel.Exam")]
    public partial class OrganiztionServiceCenterQuery {
        
        private string organizationIDField;
        
        private string serviceStateField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OrganizationID {
            get {
                return this.organizationIDField;
            }
            set {
                this.organizationIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ServiceState {
            get {
                return this.serviceStateField;
            }
            set {
                this.serviceStateField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel.Exam")]
    public partial class ExamDocumentInfoQuery {
        
        private string observationUIDField;
        
        private string typeCodeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ObservationUID {
            get {
                return this.observationUIDField;
            }
            set {
                this.observationUIDField = value;
            }
        }
        
        /// <remarks/>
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel.Exam")]
    public partial class ExamResultInfoQuery {
        
        private string observationUIDField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ObservationUID {
            get {
                return this.observationUIDField;
            }
            set {
                this.observationUIDField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel.Exam")]
    public partial class ExamFileInfo {
        
        private string clinicInfoTypeField;
        
        private ExamFile[] fileListField;
        
        private string observationDateField;
        
        private string observationUIDField;
        
        private string organizationIDField;
        
        private string regTimeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ClinicInfoType {
            get {
                return this.clinicInfoTypeField;
            }
            set {
                this.clinicInfoTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public ExamFile[] FileList {
            get {
                return this.fileListField;
            }
            set {
                this.fileListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ObservationDate {
            get {
                return this.observationDateField;
            }
            set {
                this.observationDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ObservationUID {
            get {
                return this.observationUIDField;
            }
            set {
                this.observationUIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OrganizationID {
            get {
                return this.organizationIDField;
            }
            set {
                this.organizationIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RegTime {
            get {
                return this.regTimeField;
            }
            set {
                this.regTimeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel.Exam")]
    public partial class ExamFile {
        
        private string fileBytesField;
        
        private string fileFormatField;
        
        private string fileIDField;
        
        private string filePathField;
        
        private string fileTypeField;
        
        private string fillerOrderNOField;
        
        private string sOPInstanceUIDField;
        
        private string seriesInstanceUIDField;
        
        private string studyInstanceUIDField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FileBytes {
            get {
                return this.fileBytesField;
            }
            set {
                this.fileBytesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FileFormat {
            get {
                return this.fileFormatField;
            }
            set {
                this.fileFormatField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FileID {
            get {
                return this.fileIDField;
            }
            set {
                this.fileIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FilePath {
            get {
                return this.filePathField;
            }
            set {
                this.filePathField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FileType {
            get {
                return this.fileTypeField;
            }
            set {
                this.fileTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FillerOrderNO {
            get {
                return this.fillerOrderNOField;
            }
            set {
                this.fillerOrderNOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SOPInstanceUID {
            get {
                return this.sOPInstanceUIDField;
            }
            set {
                this.sOPInstanceUIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SeriesInstanceUID {
            get {
                return this.seriesInstanceUIDField;
            }
            set {
                this.seriesInstanceUIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StudyInstanceUID {
            get {
                return this.studyInstanceUIDField;
            }
            set {
                this.studyInstanceUIDField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel.Exam")]
    public partial class ExamResultInfo {
        
        private string abnormalFlagsField;
        
        private string accessionNumberField;
        
        private string auditDateField;
        
        private string callDateField;
        
        private string clinicInfoTypeField;
        
        private string criticalValueField;
        
        private string digitalImageNeedField;
        
        private string diseaseReportField;
        
        private string equipmentModelField;
        
        private ExamFile[] fileListField;
        
        private string fillerAssigningAuthorityField;
        
        private string fillerOrderNOField;
        
        private string fillerPatientIDField;
        
        private string filmCountField;
        
        private string filmNeedField;
        
        private string hasImageField;
        
        private string imageLocationField;
        
        private string issueDateField;
        
        private string observationDateField;
        
        private string observationDeptIDField;
        
        private string observationDeptNameField;
        
        private string observationEndDateField;
        
        private string observationEquipmentField;
        
        private string observationEquipmentIDField;
        
        private string observationLocationField;
        
        private string observationMethodField;
        
        private ObservationResult[] observationResultListField;
        
        private string observationUIDField;
        
        private string organizationIDField;
        
        private string placerAssigningAuthorityField;
        
        private string placerOrderDetailNOField;
        
        private string placerOrderNOField;
        
        private string preliminaryDateField;
        
        private string regTimeField;
        
        private string registerIDField;
        
        private string registerNameField;
        
        private string resultAssistantIDField;
        
        private string resultAssistantNameField;
        
        private string resultDateField;
        
        private string resultPrincipalIDField;
        
        private string resultPrincipalNameField;
        
        private string resultPrintCountField;
        
        private string resultPrintTimeField;
        
        private string resultPrintUserIDField;
        
        private string resultPrintUserNameField;
        
        private string resultReviseIDField;
        
        private string resultReviseNameField;
        
        private string resultStatusField;
        
        private string resultStatusCodeField;
        
        private string reviseDateField;
        
        private string serviceSectIDField;
        
        private string signInDateField;
        
        private string studyInstanceUIDField;
        
        private string technicianIDField;
        
        private string technicianNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AbnormalFlags {
            get {
                return this.abnormalFlagsField;
            }
            set {
                this.abnormalFlagsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AccessionNumber {
            get {
                return this.accessionNumberField;
            }
            set {
                this.accessionNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AuditDate {
            get {
                return this.auditDateField;
            }
            set {
                this.auditDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CallDate {
            get {
                return this.callDateField;
            }
            set {
                this.callDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ClinicInfoType {
            get {
                return this.clinicInfoTypeField;
            }
            set {
                this.clinicInfoTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CriticalValue {
            get {
                return this.criticalValueField;
            }
            set {
                this.criticalValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DigitalImageNeed {
            get {
                return this.digitalImageNeedField;
            }
            set {
                this.digitalImageNeedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DiseaseReport {
            get {
                return this.diseaseReportField;
            }
            set {
                this.diseaseReportField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string EquipmentModel {
            get {
                return this.equipmentModelField;
            }
            set {
                this.equipmentModelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public ExamFile[] FileList {
            get {
                return this.fileListField;
            }
            set {
                this.fileListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FillerAssigningAuthority {
            get {
                return this.fillerAssigningAuthorityField;
            }
            set {
                this.fillerAssigningAuthorityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FillerOrderNO {
            get {
                return this.fillerOrderNOField;
            }
            set {
                this.fillerOrderNOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FillerPatientID {
            get {
                return this.fillerPatientIDField;
            }
            set {
                this.fillerPatientIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FilmCount {
            get {
                return this.filmCountField;
            }
            set {
                this.filmCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FilmNeed {
            get {
                return this.filmNeedField;
            }
            set {
                this.filmNeedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string HasImage {
            get {
                return this.hasImageField;
            }
            set {
                this.hasImageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ImageLocation {
            get {
                return this.imageLocationField;
            }
            set {
                this.imageLocationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IssueDate {
            get {
                return this.issueDateField;
            }
            set {
                this.issueDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ObservationDate {
            get {
                return this.observationDateField;
            }
            set {
                this.observationDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ObservationDeptID {
            get {
                return this.observationDeptIDField;
            }
            set {
                this.observationDeptIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ObservationDeptName {
            get {
                return this.observationDeptNameField;
            }
            set {
                this.observationDeptNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ObservationEndDate {
            get {
                return this.observationEndDateField;
            }
            set {
                this.observationEndDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ObservationEquipment {
            get {
                return this.observationEquipmentField;
            }
            set {
                this.observationEquipmentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ObservationEquipmentID {
            get {
                return this.observationEquipmentIDField;
            }
            set {
                this.observationEquipmentIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ObservationLocation {
            get {
                return this.observationLocationField;
            }
            set {
                this.observationLocationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ObservationMethod {
            get {
                return this.observationMethodField;
            }
            set {
                this.observationMethodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public ObservationResult[] ObservationResultList {
            get {
                return this.observationResultListField;
            }
            set {
                this.observationResultListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ObservationUID {
            get {
                return this.observationUIDField;
            }
            set {
                this.observationUIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OrganizationID {
            get {
                return this.organizationIDField;
            }
            set {
                this.organizationIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PlacerAssigningAuthority {
            get {
                return this.placerAssigningAuthorityField;
            }
            set {
                this.placerAssigningAuthorityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PlacerOrderDetailNO {
            get {
                return this.placerOrderDetailNOField;
            }
            set {
                this.placerOrderDetailNOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PlacerOrderNO {
            get {
                return this.placerOrderNOField;
            }
            set {
                this.placerOrderNOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PreliminaryDate {
            get {
                return this.preliminaryDateField;
            }
            set {
                this.preliminaryDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RegTime {
            get {
                return this.regTimeField;
            }
            set {
                this.regTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RegisterID {
            get {
                return this.registerIDField;
            }
            set {
                this.registerIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RegisterName {
            get {
                return this.registerNameField;
            }
            set {
                this.registerNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ResultAssistantID {
            get {
                return this.resultAssistantIDField;
            }
            set {
                this.resultAssistantIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ResultAssistantName {
            get {
                return this.resultAssistantNameField;
            }
            set {
                this.resultAssistantNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ResultDate {
            get {
                return this.resultDateField;
            }
            set {
                this.resultDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ResultPrincipalID {
            get {
                return this.resultPrincipalIDField;
            }
            set {
                this.resultPrincipalIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ResultPrincipalName {
            get {
                return this.resultPrincipalNameField;
            }
            set {
                this.resultPrincipalNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ResultPrintCount {
            get {
                return this.resultPrintCountField;
            }
            set {
                this.resultPrintCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ResultPrintTime {
            get {
                return this.resultPrintTimeField;
            }
            set {
                this.resultPrintTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ResultPrintUserID {
            get {
                return this.resultPrintUserIDField;
            }
            set {
                this.resultPrintUserIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ResultPrintUserName {
            get {
                return this.resultPrintUserNameField;
            }
            set {
                this.resultPrintUserNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ResultReviseID {
            get {
                return this.resultReviseIDField;
            }
            set {
                this.resultReviseIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ResultReviseName {
            get {
                return this.resultReviseNameField;
            }
            set {
                this.resultReviseNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ResultStatus {
            get {
                return this.resultStatusField;
            }
            set {
                this.resultStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ResultStatusCode {
            get {
                return this.resultStatusCodeField;
            }
            set {
                this.resultStatusCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ReviseDate {
            get {
                return this.reviseDateField;
            }
            set {
                this.reviseDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ServiceSectID {
            get {
                return this.serviceSectIDField;
            }
            set {
                this.serviceSectIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SignInDate {
            get {
                return this.signInDateField;
            }
            set {
                this.signInDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StudyInstanceUID {
            get {
                return this.studyInstanceUIDField;
            }
            set {
                this.studyInstanceUIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TechnicianID {
            get {
                return this.technicianIDField;
            }
            set {
                this.technicianIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TechnicianName {
            get {
                return this.technicianNameField;
            }
            set {
                this.technicianNameField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel.Exam")]
    public partial class ObservationResult {
        
        private string abnormalFlagsField;
        
        private string auditDateField;
        
        private string lowerLimitField;
        
        private string memoField;
        
        private string observationCodeSchemeField;
        
        private string observationDateField;
        
        private string observationIDField;
        
        private string observationMethodField;
        
        private string observationTextField;
        
        private string parentObservationIDField;
        
        private string parentResultSeqField;
        
        private string preliminaryDateField;
        
        private string referencesRangeField;
        
        private string resultAssistantIDField;
        
        private string resultAssistantNameField;
        
        private string resultPrincipalIDField;
        
        private string resultPrincipalNameField;
        
        private string resultStatusField;
        
        private string resultStatusCodeField;
        
        private string setIDField;
        
        private string subIDField;
        
        private string upperLimitField;
        
        private string valueCodeField;
        
        private string valueCodeSystemField;
        
        private string valueTextField;
        
        private string valueTitleField;
        
        private string valueTypeField;
        
        private string valueUnitsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AbnormalFlags {
            get {
                return this.abnormalFlagsField;
            }
            set {
                this.abnormalFlagsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AuditDate {
            get {
                return this.auditDateField;
            }
            set {
                this.auditDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string LowerLimit {
            get {
                return this.lowerLimitField;
            }
            set {
                this.lowerLimitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Memo {
            get {
                return this.memoField;
            }
            set {
                this.memoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ObservationCodeScheme {
            get {
                return this.observationCodeSchemeField;
            }
            set {
                this.observationCodeSchemeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ObservationDate {
            get {
                return this.observationDateField;
            }
            set {
                this.observationDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ObservationID {
            get {
                return this.observationIDField;
            }
            set {
                this.observationIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ObservationMethod {
            get {
                return this.observationMethodField;
            }
            set {
                this.observationMethodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ObservationText {
            get {
                return this.observationTextField;
            }
            set {
                this.observationTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ParentObservationID {
            get {
                return this.parentObservationIDField;
            }
            set {
                this.parentObservationIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ParentResultSeq {
            get {
                return this.parentResultSeqField;
            }
            set {
                this.parentResultSeqField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PreliminaryDate {
            get {
                return this.preliminaryDateField;
            }
            set {
                this.preliminaryDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ReferencesRange {
            get {
                return this.referencesRangeField;
            }
            set {
                this.referencesRangeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ResultAssistantID {
            get {
                return this.resultAssistantIDField;
            }
            set {
                this.resultAssistantIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ResultAssistantName {
            get {
                return this.resultAssistantNameField;
            }
            set {
                this.resultAssistantNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ResultPrincipalID {
            get {
                return this.resultPrincipalIDField;
            }
            set {
                this.resultPrincipalIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ResultPrincipalName {
            get {
                return this.resultPrincipalNameField;
            }
            set {
                this.resultPrincipalNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ResultStatus {
            get {
                return this.resultStatusField;
            }
            set {
                this.resultStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ResultStatusCode {
            get {
                return this.resultStatusCodeField;
            }
            set {
                this.resultStatusCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SetID {
            get {
                return this.setIDField;
            }
            set {
                this.setIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SubID {
            get {
                return this.subIDField;
            }
            set {
                this.subIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UpperLimit {
            get {
                return this.upperLimitField;
            }
            set {
                this.upperLimitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ValueCode {
            get {
                return this.valueCodeField;
            }
            set {
                this.valueCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ValueCodeSystem {
            get {
                return this.valueCodeSystemField;
            }
            set {
                this.valueCodeSystemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ValueText {
            get {
                return this.valueTextField;
            }
            set {
                this.valueTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ValueTitle {
            get {
                return this.valueTitleField;
            }
            set {
                this.valueTitleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ValueType {
            get {
                return this.valueTypeField;
            }
            set {
                this.valueTypeField = value;
            }
        }
        
        /// <remarks/>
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
