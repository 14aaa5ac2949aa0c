namespace Medical.Common.TeldetiaService {
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel.Exam")]
    public class ExamConsultWorkflowQuery : BaseQuery {
        
        private string consultRequestOrgIDField;
        
        private string consultRequestUIDField;
        
        private string consultServiceCenterUIDField;
        
        private string isContainSelfCreateField;
        
        private string processFlagField;
        
        private string workflowNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ConsultRequestOrgID {
            get {
                return this.consultRequestOrgIDField;
            }
            set {
                this.consultRequestOrgIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ConsultRequestUID {
            get {
                return this.consultRequestUIDField;
            }
            set {
                this.consultRequestUIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ConsultServiceCenterUID {
            get {
                return this.consultServiceCenterUIDField;
            }
            set {
                this.consultServiceCenterUIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IsContainSelfCreate {
            get {
                return this.isContainSelfCreateField;
            }
            set {
                this.isContainSelfCreateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ProcessFlag {
            get {
                return this.processFlagField;
            }
            set {
                this.processFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string WorkflowName {
            get {
                return this.workflowNameField;
            }
            set {
                this.workflowNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel.Exam")]
    public class ExamDiagnosisWorkflowQuery : BaseQuery {
        
        private string diagnosisRequestOrgIDField;
        
        private string diagnosisRequestUIDField;
        
        private string diagnosisServiceCenterUIDField;
        
        private string isContainSelfCreateField;
        
        private string processFlagField;
        
        private string workflowNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DiagnosisRequestOrgID {
            get {
                return this.diagnosisRequestOrgIDField;
            }
            set {
                this.diagnosisRequestOrgIDField = value;
            }
        }
        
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DiagnosisServiceCenterUID {
            get {
                return this.diagnosisServiceCenterUIDField;
            }
            set {
                this.diagnosisServiceCenterUIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IsContainSelfCreate {
            get {
                return this.isContainSelfCreateField;
            }
            set {
                this.isContainSelfCreateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ProcessFlag {
            get {
                return this.processFlagField;
            }
            set {
                this.processFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string WorkflowName {
            get {
                return this.workflowNameField;
            }
            set {
                this.workflowNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel.Exam")]
    public class ExamInfoQuery : BaseQuery {
        
        private string clinicInfoTypeField;
        
        private string iDCardNOField;
        
        private string medRecNOField;
        
        private string observationDateBeginField;
        
        private string observationDateEndField;
        
        private string organizationIDField;
        
        private string pIDAssigningAuthorityField;
        
        private string patientClassField;
        
        private string patientIDField;
        
        private string placerAssigningAuthorityField;
        
        private string placerOrderNOField;
        
        private string regTimeBeginField;
        
        private string regTimeEndField;
        
        private string serviceSectIDField;
        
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
        public string IDCardNO {
            get {
                return this.iDCardNOField;
            }
            set {
                this.iDCardNOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MedRecNO {
            get {
                return this.medRecNOField;
            }
            set {
                this.medRecNOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ObservationDateBegin {
            get {
                return this.observationDateBeginField;
            }
            set {
                this.observationDateBeginField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ObservationDateEnd {
            get {
                return this.observationDateEndField;
            }
            set {
                this.observationDateEndField = value;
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
        public string PIDAssigningAuthority {
            get {
                return this.pIDAssigningAuthorityField;
            }
            set {
                this.pIDAssigningAuthorityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PatientClass {
            get {
                return this.patientClassField;
            }
            set {
                this.patientClassField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PatientID {
            get {
                return this.patientIDField;
            }
            set {
                this.patientIDField = value;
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
        public string RegTimeBegin {
            get {
                return this.regTimeBeginField;
            }
            set {
                this.regTimeBeginField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RegTimeEnd {
            get {
                return this.regTimeEndField;
            }
            set {
                this.regTimeEndField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel.Exam")]
    public class ExamRequestScheduleInfoQuery : BaseQuery {
        
        private string iDCardNOField;
        
        private string medRecNOField;
        
        private string organizationIDField;
        
        private string paymentsFlagField;
        
        private string placerOrderNOField;
        
        private string requestOrgIDField;
        
        private string requestedDateEndField;
        
        private string requestedDateStartField;
        
        private string resultStatusField;
        
        private string scheduleOrderFlagField;
        
        private string scheduleRouteField;
        
        private string scheduleStartDateEndField;
        
        private string scheduleStartDateStartField;
        
        private string scheduleStatusField;
        
        private string serviceSectIDField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IDCardNO {
            get {
                return this.iDCardNOField;
            }
            set {
                this.iDCardNOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MedRecNO {
            get {
                return this.medRecNOField;
            }
            set {
                this.medRecNOField = value;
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
        public string PaymentsFlag {
            get {
                return this.paymentsFlagField;
            }
            set {
                this.paymentsFlagField = value;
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
        public string RequestOrgID {
            get {
                return this.requestOrgIDField;
            }
            set {
                this.requestOrgIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RequestedDateEnd {
            get {
                return this.requestedDateEndField;
            }
            set {
                this.requestedDateEndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RequestedDateStart {
            get {
                return this.requestedDateStartField;
            }
            set {
                this.requestedDateStartField = value;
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
        public string ScheduleOrderFlag {
            get {
                return this.scheduleOrderFlagField;
            }
            set {
                this.scheduleOrderFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScheduleRoute {
            get {
                return this.scheduleRouteField;
            }
            set {
                this.scheduleRouteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScheduleStartDateEnd {
            get {
                return this.scheduleStartDateEndField;
            }
            set {
                this.scheduleStartDateEndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScheduleStartDateStart {
            get {
                return this.scheduleStartDateStartField;
            }
            set {
                this.scheduleStartDateStartField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScheduleStatus {
            get {
                return this.scheduleStatusField;
            }
            set {
                this.scheduleStatusField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel.Exam")]
    public class ExamRequestScheduleResultQuery {
        
        private string observationUIDField;
        
        private string organizationIDField;
        
        private string placerAssigningAuthorityField;
        
        private string placerOrderNOField;
        
        private string scheduleSeqField;
        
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
        public string ScheduleSeq {
            get {
                return this.scheduleSeqField;
            }
            set {
                this.scheduleSeqField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel.Exam")]
    public class ScheduleCancelRequestInfo {
        
        private string callInterfaceServiceField;
        
        private string forceCancelField;
        
        private string observationUIDField;
        
        private string organizationIDField;
        
        private string placerAssigningAuthorityField;
        
        private string placerOrderNOField;
        
        private string scheduleOperatorIDField;
        
        private string scheduleOperatorNameField;
        
        private string scheduleRouteField;
        
        private string scheduleSeqField;
        
        private string scheduleStatusField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CallInterfaceService {
            get {
                return this.callInterfaceServiceField;
            }
            set {
                this.callInterfaceServiceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ForceCancel {
            get {
                return this.forceCancelField;
            }
            set {
                this.forceCancelField = value;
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
        public string ScheduleOperatorID {
            get {
                return this.scheduleOperatorIDField;
            }
            set {
                this.scheduleOperatorIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScheduleOperatorName {
            get {
                return this.scheduleOperatorNameField;
            }
            set {
                this.scheduleOperatorNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScheduleRoute {
            get {
                return this.scheduleRouteField;
            }
            set {
                this.scheduleRouteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScheduleSeq {
            get {
                return this.scheduleSeqField;
            }
            set {
                this.scheduleSeqField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScheduleStatus {
            get {
                return this.scheduleStatusField;
            }
            set {
                this.scheduleStatusField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel.Exam")]
    public class ScheduleRequestMultipleInfo {
        
        private ScheduleRequestInfo[] scheduleRequestInfoListField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public ScheduleRequestInfo[] ScheduleRequestInfoList {
            get {
                return this.scheduleRequestInfoListField;
            }
            set {
                this.scheduleRequestInfoListField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel.Exam")]
    public class ScheduleRequestInfo {
        
        private string birthDateField;
        
        private string cardNOField;
        
        private string cardTypeField;
        
        private string clinicDiagnosisField;
        
        private string contactPhoneNOField;
        
        private string endTimeField;
        
        private string groupIDField;
        
        private string iDCardNOField;
        
        private string inPatientNOField;
        
        private string medRecNOField;
        
        private string medicalRecordField;
        
        private string nameField;
        
        private string observationUIDField;
        
        private string organizationIDField;
        
        private string outPatientNOField;
        
        private string patientClassField;
        
        private string placerAssigningAuthorityField;
        
        private string placerOrderNOField;
        
        private string pointOfCareField;
        
        private string pointOfCareIDField;
        
        private string procedureIDField;
        
        private string procedureNameField;
        
        private string providerNameField;
        
        private string providerPhoneField;
        
        private string requestDeptIDField;
        
        private string requestDeptNameField;
        
        private string requestOrgIDField;
        
        private string requestedDateField;
        
        private string scheduleDateField;
        
        private string scheduleOperatorIDField;
        
        private string scheduleOperatorNameField;
        
        private string scheduleResourceNameField;
        
        private string scheduleResourceUIDField;
        
        private string scheduleRouteField;
        
        private string scheduleSeqField;
        
        private string serviceIDField;
        
        private string serviceSectIDField;
        
        private string serviceTextField;
        
        private string sexField;
        
        private string startDateField;
        
        private string startTimeField;
        
        private string submitExamRequestInfoField;
        
        private string timeDetailUIDField;
        
        private string transportationModeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string BirthDate {
            get {
                return this.birthDateField;
            }
            set {
                this.birthDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CardNO {
            get {
                return this.cardNOField;
            }
            set {
                this.cardNOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CardType {
            get {
                return this.cardTypeField;
            }
            set {
                this.cardTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ClinicDiagnosis {
            get {
                return this.clinicDiagnosisField;
            }
            set {
                this.clinicDiagnosisField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ContactPhoneNO {
            get {
                return this.contactPhoneNOField;
            }
            set {
                this.contactPhoneNOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string EndTime {
            get {
                return this.endTimeField;
            }
            set {
                this.endTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string GroupID {
            get {
                return this.groupIDField;
            }
            set {
                this.groupIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IDCardNO {
            get {
                return this.iDCardNOField;
            }
            set {
                this.iDCardNOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string InPatientNO {
            get {
                return this.inPatientNOField;
            }
            set {
                this.inPatientNOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MedRecNO {
            get {
                return this.medRecNOField;
            }
            set {
                this.medRecNOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MedicalRecord {
            get {
                return this.medicalRecordField;
            }
            set {
                this.medicalRecordField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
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
        public string OutPatientNO {
            get {
                return this.outPatientNOField;
            }
            set {
                this.outPatientNOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PatientClass {
            get {
                return this.patientClassField;
            }
            set {
                this.patientClassField = value;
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
        public string PointOfCare {
            get {
                return this.pointOfCareField;
            }
            set {
                this.pointOfCareField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PointOfCareID {
            get {
                return this.pointOfCareIDField;
            }
            set {
                this.pointOfCareIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ProcedureID {
            get {
                return this.procedureIDField;
            }
            set {
                this.procedureIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ProcedureName {
            get {
                return this.procedureNameField;
            }
            set {
                this.procedureNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ProviderName {
            get {
                return this.providerNameField;
            }
            set {
                this.providerNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ProviderPhone {
            get {
                return this.providerPhoneField;
            }
            set {
                this.providerPhoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RequestDeptID {
            get {
                return this.requestDeptIDField;
            }
            set {
                this.requestDeptIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RequestDeptName {
            get {
                return this.requestDeptNameField;
            }
            set {
                this.requestDeptNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RequestOrgID {
            get {
                return this.requestOrgIDField;
            }
            set {
                this.requestOrgIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RequestedDate {
            get {
                return this.requestedDateField;
            }
            set {
                this.requestedDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScheduleDate {
            get {
                return this.scheduleDateField;
            }
            set {
                this.scheduleDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScheduleOperatorID {
            get {
                return this.scheduleOperatorIDField;
            }
            set {
                this.scheduleOperatorIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScheduleOperatorName {
            get {
                return this.scheduleOperatorNameField;
            }
            set {
                this.scheduleOperatorNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScheduleResourceName {
            get {
                return this.scheduleResourceNameField;
            }
            set {
                this.scheduleResourceNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScheduleResourceUID {
            get {
                return this.scheduleResourceUIDField;
            }
            set {
                this.scheduleResourceUIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScheduleRoute {
            get {
                return this.scheduleRouteField;
            }
            set {
                this.scheduleRouteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScheduleSeq {
            get {
                return this.scheduleSeqField;
            }
            set {
                this.scheduleSeqField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ServiceID {
            get {
                return this.serviceIDField;
            }
            set {
                this.serviceIDField = value;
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
        public string ServiceText {
            get {
                return this.serviceTextField;
            }
            set {
                this.serviceTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Sex {
            get {
                return this.sexField;
            }
            set {
                this.sexField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StartTime {
            get {
                return this.startTimeField;
            }
            set {
                this.startTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SubmitExamRequestInfo {
            get {
                return this.submitExamRequestInfoField;
            }
            set {
                this.submitExamRequestInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TimeDetailUID {
            get {
                return this.timeDetailUIDField;
            }
            set {
                this.timeDetailUIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TransportationMode {
            get {
                return this.transportationModeField;
            }
            set {
                this.transportationModeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel.Exam")]
    public class ExamRequestScheduleArrangeQueryMultiple {
        
        private ExamRequestScheduleArrangeQuery[] examRequestScheduleArrangeQueryListField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public ExamRequestScheduleArrangeQuery[] ExamRequestScheduleArrangeQueryList {
            get {
                return this.examRequestScheduleArrangeQueryListField;
            }
            set {
                this.examRequestScheduleArrangeQueryListField = value;
            }
        }
    }
}
