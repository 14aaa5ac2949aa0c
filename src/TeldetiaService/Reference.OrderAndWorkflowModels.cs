namespace Medical.Common.TeldetiaService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel.Exam")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ExamRequestScheduleArrangeQuery {
        
        private string daysField;
        
        private string fastingFlagField;
        
        private string medRecNOField;
        
        private string organizationIDField;
        
        private string patientClassField;
        
        private string placerAssigningAuthorityField;
        
        private string placerOrderNOField;
        
        private string pointOfCareField;
        
        private string pointOfCareIDField;
        
        private string pregnantDaysField;
        
        private string procedureIDField;
        
        private string procedureNameField;
        
        private string requestDeptIDField;
        
        private string requestDeptNameField;
        
        private string requestOrgIDField;
        
        private string requestedDateField;
        
        private string resourceUIDField;
        
        private string scheduleRouteField;
        
        private string scheduleSeqField;
        
        private string serviceIDField;
        
        private string serviceSectIDField;
        
        private string serviceTextField;
        
        private string startDateField;
        
        private string submitExamRequestInfoField;
        
        private string transportationModeField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Days {
            get {
                return this.daysField;
            }
            set {
                this.daysField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FastingFlag {
            get {
                return this.fastingFlagField;
            }
            set {
                this.fastingFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MedRecNO {
            get {
                return this.medRecNOField;
            }
            set {
                this.medRecNOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OrganizationID {
            get {
                return this.organizationIDField;
            }
            set {
                this.organizationIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PatientClass {
            get {
                return this.patientClassField;
            }
            set {
                this.patientClassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PlacerAssigningAuthority {
            get {
                return this.placerAssigningAuthorityField;
            }
            set {
                this.placerAssigningAuthorityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PlacerOrderNO {
            get {
                return this.placerOrderNOField;
            }
            set {
                this.placerOrderNOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PointOfCare {
            get {
                return this.pointOfCareField;
            }
            set {
                this.pointOfCareField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PointOfCareID {
            get {
                return this.pointOfCareIDField;
            }
            set {
                this.pointOfCareIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PregnantDays {
            get {
                return this.pregnantDaysField;
            }
            set {
                this.pregnantDaysField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ProcedureID {
            get {
                return this.procedureIDField;
            }
            set {
                this.procedureIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ProcedureName {
            get {
                return this.procedureNameField;
            }
            set {
                this.procedureNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RequestDeptID {
            get {
                return this.requestDeptIDField;
            }
            set {
                this.requestDeptIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RequestDeptName {
            get {
                return this.requestDeptNameField;
            }
            set {
                this.requestDeptNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RequestOrgID {
            get {
                return this.requestOrgIDField;
            }
            set {
                this.requestOrgIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RequestedDate {
            get {
                return this.requestedDateField;
            }
            set {
                this.requestedDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ResourceUID {
            get {
                return this.resourceUIDField;
            }
            set {
                this.resourceUIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScheduleRoute {
            get {
                return this.scheduleRouteField;
            }
            set {
                this.scheduleRouteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScheduleSeq {
            get {
                return this.scheduleSeqField;
            }
            set {
                this.scheduleSeqField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ServiceID {
            get {
                return this.serviceIDField;
            }
            set {
                this.serviceIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ServiceSectID {
            get {
                return this.serviceSectIDField;
            }
            set {
                this.serviceSectIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ServiceText {
            get {
                return this.serviceTextField;
            }
            set {
                this.serviceTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SubmitExamRequestInfo {
            get {
                return this.submitExamRequestInfoField;
            }
            set {
                this.submitExamRequestInfoField = value;
            }
        }
        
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ScheduleExamRequestQuery {
        
        private string bedField;
        
        private string cardNOField;
        
        private string cardTypeField;
        
        private System.Nullable<bool> clickScheduleExamRequestThOrderField;
        
        private bool clickScheduleExamRequestThOrderFieldSpecified;
        
        private string clientHostNameField;
        
        private string clientNameField;
        
        private string clientUserIDField;
        
        private string clientUserNameField;
        
        private string clientWorkNOField;
        
        private string clinicDiagnosisField;
        
        private string clinicalPathwayField;
        
        private string examClassField;
        
        private string examItemPropertyField;
        
        private string examRequestFlagField;
        
        private string inPatientNOField;
        
        private string medRecNOField;
        
        private string nameField;
        
        private string orderField;
        
        private string organizationIDField;
        
        private string patientClassField;
        
        private string patientMasterIDField;
        
        private string paymentsFlagField;
        
        private string placerOrderNOField;
        
        private string pointOfCareField;
        
        private string providerIDField;
        
        private string queryDateShortcutField;
        
        private string requestDeptIDField;
        
        private string requestDeptNameField;
        
        private string requestedDateBeginField;
        
        private string requestedDateEndField;
        
        private string scheduleFlagField;
        
        private string scheduleRouteField;
        
        private string serviceSectIDField;
        
        private string serviceTextField;
        
        private string showFilteredField;
        
        private string transportationModeField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Bed {
            get {
                return this.bedField;
            }
            set {
                this.bedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CardNO {
            get {
                return this.cardNOField;
            }
            set {
                this.cardNOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CardType {
            get {
                return this.cardTypeField;
            }
            set {
                this.cardTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> ClickScheduleExamRequestThOrder {
            get {
                return this.clickScheduleExamRequestThOrderField;
            }
            set {
                this.clickScheduleExamRequestThOrderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ClickScheduleExamRequestThOrderSpecified {
            get {
                return this.clickScheduleExamRequestThOrderFieldSpecified;
            }
            set {
                this.clickScheduleExamRequestThOrderFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ClientHostName {
            get {
                return this.clientHostNameField;
            }
            set {
                this.clientHostNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ClientName {
            get {
                return this.clientNameField;
            }
            set {
                this.clientNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ClientUserID {
            get {
                return this.clientUserIDField;
            }
            set {
                this.clientUserIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ClientUserName {
            get {
                return this.clientUserNameField;
            }
            set {
                this.clientUserNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ClientWorkNO {
            get {
                return this.clientWorkNOField;
            }
            set {
                this.clientWorkNOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ClinicDiagnosis {
            get {
                return this.clinicDiagnosisField;
            }
            set {
                this.clinicDiagnosisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ClinicalPathway {
            get {
                return this.clinicalPathwayField;
            }
            set {
                this.clinicalPathwayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ExamClass {
            get {
                return this.examClassField;
            }
            set {
                this.examClassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ExamItemProperty {
            get {
                return this.examItemPropertyField;
            }
            set {
                this.examItemPropertyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ExamRequestFlag {
            get {
                return this.examRequestFlagField;
            }
            set {
                this.examRequestFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string InPatientNO {
            get {
                return this.inPatientNOField;
            }
            set {
                this.inPatientNOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MedRecNO {
            get {
                return this.medRecNOField;
            }
            set {
                this.medRecNOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Order {
            get {
                return this.orderField;
            }
            set {
                this.orderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OrganizationID {
            get {
                return this.organizationIDField;
            }
            set {
                this.organizationIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PatientClass {
            get {
                return this.patientClassField;
            }
            set {
                this.patientClassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PatientMasterID {
            get {
                return this.patientMasterIDField;
            }
            set {
                this.patientMasterIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PaymentsFlag {
            get {
                return this.paymentsFlagField;
            }
            set {
                this.paymentsFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PlacerOrderNO {
            get {
                return this.placerOrderNOField;
            }
            set {
                this.placerOrderNOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PointOfCare {
            get {
                return this.pointOfCareField;
            }
            set {
                this.pointOfCareField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ProviderID {
            get {
                return this.providerIDField;
            }
            set {
                this.providerIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string QueryDateShortcut {
            get {
                return this.queryDateShortcutField;
            }
            set {
                this.queryDateShortcutField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RequestDeptID {
            get {
                return this.requestDeptIDField;
            }
            set {
                this.requestDeptIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RequestDeptName {
            get {
                return this.requestDeptNameField;
            }
            set {
                this.requestDeptNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RequestedDateBegin {
            get {
                return this.requestedDateBeginField;
            }
            set {
                this.requestedDateBeginField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RequestedDateEnd {
            get {
                return this.requestedDateEndField;
            }
            set {
                this.requestedDateEndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScheduleFlag {
            get {
                return this.scheduleFlagField;
            }
            set {
                this.scheduleFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScheduleRoute {
            get {
                return this.scheduleRouteField;
            }
            set {
                this.scheduleRouteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ServiceSectID {
            get {
                return this.serviceSectIDField;
            }
            set {
                this.serviceSectIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ServiceText {
            get {
                return this.serviceTextField;
            }
            set {
                this.serviceTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ShowFiltered {
            get {
                return this.showFilteredField;
            }
            set {
                this.showFilteredField = value;
            }
        }
        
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel.Exam")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OrderStatusChange {
        
        private string fillerAssigningAuthorityField;
        
        private string fillerOrderNOField;
        
        private string orderStatusField;
        
        private string organizationIDField;
        
        private string placerAssigningAuthorityField;
        
        private string placerOrderNOField;
        
        private string reasonField;
        
        private string transactionTimeField;
        
        private string userIDField;
        
        private string userNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FillerAssigningAuthority {
            get {
                return this.fillerAssigningAuthorityField;
            }
            set {
                this.fillerAssigningAuthorityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FillerOrderNO {
            get {
                return this.fillerOrderNOField;
            }
            set {
                this.fillerOrderNOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OrderStatus {
            get {
                return this.orderStatusField;
            }
            set {
                this.orderStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OrganizationID {
            get {
                return this.organizationIDField;
            }
            set {
                this.organizationIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PlacerAssigningAuthority {
            get {
                return this.placerAssigningAuthorityField;
            }
            set {
                this.placerAssigningAuthorityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PlacerOrderNO {
            get {
                return this.placerOrderNOField;
            }
            set {
                this.placerOrderNOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TransactionTime {
            get {
                return this.transactionTimeField;
            }
            set {
                this.transactionTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UserID {
            get {
                return this.userIDField;
            }
            set {
                this.userIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel.Exam")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OrderCancel {
        
        private string fillerAssigningAuthorityField;
        
        private string fillerOrderNOField;
        
        private string organizationIDField;
        
        private string placerAssigningAuthorityField;
        
        private string placerOrderNOField;
        
        private string reasonField;
        
        private string transactionTimeField;
        
        private string userIDField;
        
        private string userNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FillerAssigningAuthority {
            get {
                return this.fillerAssigningAuthorityField;
            }
            set {
                this.fillerAssigningAuthorityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FillerOrderNO {
            get {
                return this.fillerOrderNOField;
            }
            set {
                this.fillerOrderNOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OrganizationID {
            get {
                return this.organizationIDField;
            }
            set {
                this.organizationIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PlacerAssigningAuthority {
            get {
                return this.placerAssigningAuthorityField;
            }
            set {
                this.placerAssigningAuthorityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PlacerOrderNO {
            get {
                return this.placerOrderNOField;
            }
            set {
                this.placerOrderNOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TransactionTime {
            get {
                return this.transactionTimeField;
            }
            set {
                this.transactionTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UserID {
            get {
                return this.userIDField;
            }
            set {
                this.userIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel.Exam")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ExamConsultWorkflow {
        
        private string consultRequestUIDField;
        
        private string createDateField;
        
        private string createUserUIDField;
        
        private string processDateField;
        
        private string processFlagField;
        
        private string processUserUIDField;
        
        private string workflowDescField;
        
        private string workflowNameField;
        
        private string workflowSeqField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ConsultRequestUID {
            get {
                return this.consultRequestUIDField;
            }
            set {
                this.consultRequestUIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CreateDate {
            get {
                return this.createDateField;
            }
            set {
                this.createDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CreateUserUID {
            get {
                return this.createUserUIDField;
            }
            set {
                this.createUserUIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ProcessDate {
            get {
                return this.processDateField;
            }
            set {
                this.processDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ProcessFlag {
            get {
                return this.processFlagField;
            }
            set {
                this.processFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ProcessUserUID {
            get {
                return this.processUserUIDField;
            }
            set {
                this.processUserUIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string WorkflowDesc {
            get {
                return this.workflowDescField;
            }
            set {
                this.workflowDescField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string WorkflowName {
            get {
                return this.workflowNameField;
            }
            set {
                this.workflowNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string WorkflowSeq {
            get {
                return this.workflowSeqField;
            }
            set {
                this.workflowSeqField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel.Exam")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ExamConsultRequestWithResultInfo {
        
        private ExamConsultResult[] examConsultResultListField;
        
        private ExamFile[] fileListField;
        
        private ObservationRequest observationRequestField;
        
        private ObservationResult[] observationResultListField;
        
        private Patient patientField;
        
        private Visit visitField;
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public ExamConsultResult[] ExamConsultResultList {
            get {
                return this.examConsultResultListField;
            }
            set {
                this.examConsultResultListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public ExamFile[] FileList {
            get {
                return this.fileListField;
            }
            set {
                this.fileListField = value;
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel.Exam")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ExamDiagnosisWorkflow {
        
        private string createDateField;
        
        private string createUserUIDField;
        
        private string diagnosisRequestUIDField;
        
        private string processDateField;
        
        private string processFlagField;
        
        private string processUserUIDField;
        
        private string workflowDescField;
        
        private string workflowNameField;
        
        private System.Nullable<long> workflowSeqField;
        
        private bool workflowSeqFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CreateDate {
            get {
                return this.createDateField;
            }
            set {
                this.createDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CreateUserUID {
            get {
                return this.createUserUIDField;
            }
            set {
                this.createUserUIDField = value;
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
        public string ProcessDate {
            get {
                return this.processDateField;
            }
            set {
                this.processDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ProcessFlag {
            get {
                return this.processFlagField;
            }
            set {
                this.processFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ProcessUserUID {
            get {
                return this.processUserUIDField;
            }
            set {
                this.processUserUIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string WorkflowDesc {
            get {
                return this.workflowDescField;
            }
            set {
                this.workflowDescField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string WorkflowName {
            get {
                return this.workflowNameField;
            }
            set {
                this.workflowNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> WorkflowSeq {
            get {
                return this.workflowSeqField;
            }
            set {
                this.workflowSeqField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WorkflowSeqSpecified {
            get {
                return this.workflowSeqFieldSpecified;
            }
            set {
                this.workflowSeqFieldSpecified = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel.Exam")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ExamDiagnosisResultInfo {
        
        private ExamFile[] fileListField;
        
        private ObservationRequest observationRequestField;
        
        private ObservationResult[] observationResultListField;
        
        private Patient patientField;
        
        private Visit visitField;
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public ExamFile[] FileList {
            get {
                return this.fileListField;
            }
            set {
                this.fileListField = value;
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
