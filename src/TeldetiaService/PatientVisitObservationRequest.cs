namespace Medical.Common.TeldetiaService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PatientVisitExam))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel")]
    public partial class PatientVisitObservationRequest : PatientVisit {
        
        private string abnormalFlagsField;
        
        private string accessionNumberField;
        
        private string accessoryExamField;
        
        private string adverseReactionField;
        
        private string anesFlagField;
        
        private string attentionField;
        
        private System.Nullable<System.DateTime> auditDateField;
        
        private bool auditDateFieldSpecified;
        
        private string bCodeNumField;
        
        private System.Nullable<System.DateTime> callDateField;
        
        private bool callDateFieldSpecified;
        
        private System.Nullable<decimal> chargesField;
        
        private bool chargesFieldSpecified;
        
        private string clinicDiagnosisField;
        
        private string clinicInfoTypeField;
        
        private string collectionDeptField;
        
        private string collectionMethodField;
        
        private string collectionVolumeField;
        
        private string collectorIDField;
        
        private string collectorNameField;
        
        private System.Nullable<System.DateTime> consultEndDateField;
        
        private bool consultEndDateFieldSpecified;
        
        private System.Nullable<System.DateTime> consultRequestDateField;
        
        private bool consultRequestDateFieldSpecified;
        
        private System.Nullable<byte> consultStatusField;
        
        private bool consultStatusFieldSpecified;
        
        private string contrastAgentAmountField;
        
        private System.Nullable<decimal> contrastAgentChargesField;
        
        private bool contrastAgentChargesFieldSpecified;
        
        private string contrastAgentCodeField;
        
        private string contrastAgentNameField;
        
        private string contrastAgentSpecField;
        
        private string criticalValueField;
        
        private string crossTimeDetailField;
        
        private string dataSourceField;
        
        private string dicomAccNumberField;
        
        private string digitalImageNeedField;
        
        private string diseaseReportField;
        
        private System.Nullable<int> drugDoseField;
        
        private bool drugDoseFieldSpecified;
        
        private string equipmentModelField;
        
        private System.Nullable<bool> fastingFlagField;
        
        private bool fastingFlagFieldSpecified;
        
        private string fillerAssigningAuthorityField;
        
        private string fillerOrderNOField;
        
        private string fillerPatientIDField;
        
        private System.Nullable<decimal> filmChargesField;
        
        private bool filmChargesFieldSpecified;
        
        private System.Nullable<short> filmCountField;
        
        private bool filmCountFieldSpecified;
        
        private System.Nullable<bool> filmNeedField;
        
        private bool filmNeedFieldSpecified;
        
        private string filmViewUrlField;
        
        private System.Nullable<System.DateTime> fixedTimeField;
        
        private bool fixedTimeFieldSpecified;
        
        private string groupIDField;
        
        private System.Nullable<bool> hasImageField;
        
        private bool hasImageFieldSpecified;
        
        private string heightField;
        
        private System.Nullable<byte> imageLocationField;
        
        private bool imageLocationFieldSpecified;
        
        private string imageViewUrlField;
        
        private string inWritingUserUIDField;
        
        private string infectionNameField;
        
        private System.Nullable<System.DateTime> invitroTimeField;
        
        private bool invitroTimeFieldSpecified;
        
        private string invoicesNoField;
        
        private System.Nullable<System.DateTime> issueDateField;
        
        private bool issueDateFieldSpecified;
        
        private string kosUniqueIDField;
        
        private string lastMenstrualDateField;
        
        private System.Nullable<bool> lockFlagField;
        
        private bool lockFlagFieldSpecified;
        
        private string lockReasonField;
        
        private string lockUserUIDField;
        
        private string medicalRecordField;
        
        private string memoField;
        
        private System.Nullable<int> messageCountField;
        
        private bool messageCountFieldSpecified;

        private string metalFlagField;

        private string multiDrugFastFlagField;
        
        private System.Nullable<bool> needScheduleFlagField;
        
        private bool needScheduleFlagFieldSpecified;
        
        private System.Nullable<System.DateTime> observationDateField;
        
        private bool observationDateFieldSpecified;
        
        private string observationDeptIDField;
        
        private string observationDeptNameField;
        
        private System.Nullable<System.DateTime> observationEndDateField;
        
        private bool observationEndDateFieldSpecified;
        
        private string observationEquipmentField;
        
        private string observationEquipmentIDField;
        
        private string observationLocationField;
        
        private string observationMethodField;
        
        private string observationUIDField;
        
        private System.Nullable<System.DateTime> operationDateField;
        
        private bool operationDateFieldSpecified;
        
        private string operationMemoField;
        
        private string operationOrderNOField;

        private string orderUIDField;

        private string organizationIDField;
        
        private string organizationNameField;
        
        private string pacsConnectionNameField;
        
        private string pastHistoryField;
        
        private string patientClassObrField;
        
        private System.Nullable<decimal> paymentsField;
        
        private bool paymentsFieldSpecified;
        
        private System.Nullable<bool> paymentsFlagField;
        
        private bool paymentsFlagFieldSpecified;
        
        private string physicalExamField;
        
        private string placerAssigningAuthorityField;
        
        private string placerOrderDetailNOField;
        
        private string placerOrderNOField;
        
        private System.Nullable<short> pregnancyDaysField;
        
        private bool pregnancyDaysFieldSpecified;
        
        private System.Nullable<System.DateTime> preliminaryDateField;
        
        private bool preliminaryDateFieldSpecified;
        
        private string pricingFlagField;
        
        private System.Nullable<byte> priorityFlagField;
        
        private bool priorityFlagFieldSpecified;
        
        private System.Nullable<byte> privacyLevelField;
        
        private bool privacyLevelFieldSpecified;
        
        private string privacyLevelExtField;
        
        private string procedureIDField;
        
        private string procedureNameField;
        
        private string promptMsgField;
        
        private string providerIDField;
        
        private string providerIDCardNOField;
        
        private string providerNameField;
        
        private string providerPhoneField;
        
        private System.Nullable<long> queueResultSeqField;
        
        private bool queueResultSeqFieldSpecified;
        
        private string reObservationUIDField;
        
        private string reasonField;
        
        private System.Nullable<short> receiptPrintCountField;
        
        private bool receiptPrintCountFieldSpecified;
        
        private System.Nullable<System.DateTime> receiptPrintTimeField;
        
        private bool receiptPrintTimeFieldSpecified;
        
        private System.Nullable<System.DateTime> regTimeField;
        
        private bool regTimeFieldSpecified;
        
        private string regionPlacerOrderNOField;
        
        private string registerIDField;
        
        private string registerNameField;
        
        private string relevantClinicalInfoField;
        
        private string repositoryUniqueIDField;
        
        private string reqURLField;
        
        private string requestDeptIDField;
        
        private string requestDeptNameField;
        
        private string requestMemoField;
        
        private string requestOrgIDField;
        
        private string requestOrgNameField;
        
        private System.Nullable<System.DateTime> requestedDateField;
        
        private bool requestedDateFieldSpecified;
        
        private string resultAssistantIDField;
        
        private string resultAssistantNameField;
        
        private System.Nullable<System.DateTime> resultDateField;
        
        private bool resultDateFieldSpecified;
        
        private string resultPrincipalIDField;
        
        private string resultPrincipalNameField;
        
        private System.Nullable<short> resultPrintCountField;
        
        private bool resultPrintCountFieldSpecified;
        
        private System.Nullable<System.DateTime> resultPrintTimeField;
        
        private bool resultPrintTimeFieldSpecified;
        
        private string resultPrintUserIDField;
        
        private string resultPrintUserNameField;
        
        private string resultReviseIDField;
        
        private string resultReviseNameField;
        
        private string resultStatusField;
        
        private string resultStatusCodeField;
        
        private string resultTempFlagField;
        
        private string resultViewUrlField;
        
        private System.Nullable<System.DateTime> reviseDateField;
        
        private bool reviseDateFieldSpecified;
        
        private string scheduleDateField;
        
        private System.Nullable<System.DateTime> scheduleEndDateField;
        
        private bool scheduleEndDateFieldSpecified;
        
        private System.Nullable<System.DateTime> scheduleEndTimeDetailField;
        
        private bool scheduleEndTimeDetailFieldSpecified;
        
        private System.Nullable<System.DateTime> scheduleExpectEndDateField;
        
        private bool scheduleExpectEndDateFieldSpecified;
        
        private System.Nullable<System.DateTime> scheduleExpectStartDateField;
        
        private bool scheduleExpectStartDateFieldSpecified;
        
        private string scheduleFlagField;
        
        private string scheduleIDField;
        
        private string scheduleNoticeField;
        
        private string scheduleOperatorIDField;
        
        private string scheduleOperatorNameField;
        
        private string scheduleOrderFlagField;
        
        private System.Nullable<short> scheduleQuantityField;
        
        private bool scheduleQuantityFieldSpecified;
        
        private string scheduleRequireTypeField;
        
        private string scheduleResourceNameField;
        
        private string scheduleResourceUIDField;
        
        private System.Nullable<byte> scheduleRouteField;
        
        private bool scheduleRouteFieldSpecified;
        
        private System.Nullable<System.DateTime> scheduleSaveDateField;
        
        private bool scheduleSaveDateFieldSpecified;
        
        private System.Nullable<int> scheduleSeqField;
        
        private bool scheduleSeqFieldSpecified;
        
        private System.Nullable<System.DateTime> scheduleStartDateField;
        
        private bool scheduleStartDateFieldSpecified;
        
        private System.Nullable<System.DateTime> scheduleStartTimeDetailField;
        
        private bool scheduleStartTimeDetailFieldSpecified;
        
        private System.Nullable<byte> scheduleStatusField;
        
        private bool scheduleStatusFieldSpecified;
        
        private string scheduleTimeDetailField;
        
        private System.Nullable<System.DateTime> scheduledDateField;
        
        private bool scheduledDateFieldSpecified;
        
        private System.Nullable<System.DateTime> scheduledDateEndField;
        
        private bool scheduledDateEndFieldSpecified;
        
        private System.Nullable<bool> selfScheduleFlagField;
        
        private bool selfScheduleFlagFieldSpecified;
        
        private string serviceCodeSchemeField;
        
        private string serviceIDField;
        
        private string serviceIDInsurField;
        
        private string serviceSectIDField;
        
        private string serviceTextField;
        
        private System.Nullable<System.DateTime> signInDateField;
        
        private bool signInDateFieldSpecified;
        
        private string specialityExamField;
        
        private string specimenCountField;
        
        private string specimenIDField;
        
        private string specimenNameField;
        
        private System.Nullable<System.DateTime> specimenReceivedDateField;
        
        private bool specimenReceivedDateFieldSpecified;
        
        private string specimenSourceField;
        
        private string specimenTypeField;
        
        private string studyInstanceUIDField;
        
        private string surgeryExamField;
        
        private string surgeryFindingsField;
        
        private string symptomField;
        
        private string technicianIDField;
        
        private string technicianNameField;
        
        private string transportationModeField;

        private System.Nullable<int> unProcessWorkflowCountField;
        
        private bool unProcessWorkflowCountFieldSpecified;
        
        private System.Nullable<short> waitNumberField;
        
        private bool waitNumberFieldSpecified;
        
        private System.Nullable<short> waitTimeField;
        
        private bool waitTimeFieldSpecified;
        
        private string weightField;
        
        private string writeBackFlagField;
        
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
        public string AccessoryExam {
            get {
                return this.accessoryExamField;
            }
            set {
                this.accessoryExamField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AdverseReaction {
            get {
                return this.adverseReactionField;
            }
            set {
                this.adverseReactionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AnesFlag {
            get {
                return this.anesFlagField;
            }
            set {
                this.anesFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Attention {
            get {
                return this.attentionField;
            }
            set {
                this.attentionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> AuditDate {
            get {
                return this.auditDateField;
            }
            set {
                this.auditDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AuditDateSpecified {
            get {
                return this.auditDateFieldSpecified;
            }
            set {
                this.auditDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string BCodeNum {
            get {
                return this.bCodeNumField;
            }
            set {
                this.bCodeNumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> CallDate {
            get {
                return this.callDateField;
            }
            set {
                this.callDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CallDateSpecified {
            get {
                return this.callDateFieldSpecified;
            }
            set {
                this.callDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Charges {
            get {
                return this.chargesField;
            }
            set {
                this.chargesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChargesSpecified {
            get {
                return this.chargesFieldSpecified;
            }
            set {
                this.chargesFieldSpecified = value;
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
        public string CollectionDept {
            get {
                return this.collectionDeptField;
            }
            set {
                this.collectionDeptField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CollectionMethod {
            get {
                return this.collectionMethodField;
            }
            set {
                this.collectionMethodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CollectionVolume {
            get {
                return this.collectionVolumeField;
            }
            set {
                this.collectionVolumeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CollectorID {
            get {
                return this.collectorIDField;
            }
            set {
                this.collectorIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CollectorName {
            get {
                return this.collectorNameField;
            }
            set {
                this.collectorNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> ConsultEndDate {
            get {
                return this.consultEndDateField;
            }
            set {
                this.consultEndDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConsultEndDateSpecified {
            get {
                return this.consultEndDateFieldSpecified;
            }
            set {
                this.consultEndDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> ConsultRequestDate {
            get {
                return this.consultRequestDateField;
            }
            set {
                this.consultRequestDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConsultRequestDateSpecified {
            get {
                return this.consultRequestDateFieldSpecified;
            }
            set {
                this.consultRequestDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<byte> ConsultStatus {
            get {
                return this.consultStatusField;
            }
            set {
                this.consultStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConsultStatusSpecified {
            get {
                return this.consultStatusFieldSpecified;
            }
            set {
                this.consultStatusFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ContrastAgentAmount {
            get {
                return this.contrastAgentAmountField;
            }
            set {
                this.contrastAgentAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> ContrastAgentCharges {
            get {
                return this.contrastAgentChargesField;
            }
            set {
                this.contrastAgentChargesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ContrastAgentChargesSpecified {
            get {
                return this.contrastAgentChargesFieldSpecified;
            }
            set {
                this.contrastAgentChargesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ContrastAgentCode {
            get {
                return this.contrastAgentCodeField;
            }
            set {
                this.contrastAgentCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ContrastAgentName {
            get {
                return this.contrastAgentNameField;
            }
            set {
                this.contrastAgentNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ContrastAgentSpec {
            get {
                return this.contrastAgentSpecField;
            }
            set {
                this.contrastAgentSpecField = value;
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
        public string CrossTimeDetail {
            get {
                return this.crossTimeDetailField;
            }
            set {
                this.crossTimeDetailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DataSource {
            get {
                return this.dataSourceField;
            }
            set {
                this.dataSourceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DicomAccNumber {
            get {
                return this.dicomAccNumberField;
            }
            set {
                this.dicomAccNumberField = value;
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
        public System.Nullable<int> DrugDose {
            get {
                return this.drugDoseField;
            }
            set {
                this.drugDoseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DrugDoseSpecified {
            get {
                return this.drugDoseFieldSpecified;
            }
            set {
                this.drugDoseFieldSpecified = value;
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> FastingFlag {
            get {
                return this.fastingFlagField;
            }
            set {
                this.fastingFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FastingFlagSpecified {
            get {
                return this.fastingFlagFieldSpecified;
            }
            set {
                this.fastingFlagFieldSpecified = value;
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
        public System.Nullable<decimal> FilmCharges {
            get {
                return this.filmChargesField;
            }
            set {
                this.filmChargesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FilmChargesSpecified {
            get {
                return this.filmChargesFieldSpecified;
            }
            set {
                this.filmChargesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<short> FilmCount {
            get {
                return this.filmCountField;
            }
            set {
                this.filmCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FilmCountSpecified {
            get {
                return this.filmCountFieldSpecified;
            }
            set {
                this.filmCountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> FilmNeed {
            get {
                return this.filmNeedField;
            }
            set {
                this.filmNeedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FilmNeedSpecified {
            get {
                return this.filmNeedFieldSpecified;
            }
            set {
                this.filmNeedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FilmViewUrl {
            get {
                return this.filmViewUrlField;
            }
            set {
                this.filmViewUrlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> FixedTime {
            get {
                return this.fixedTimeField;
            }
            set {
                this.fixedTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FixedTimeSpecified {
            get {
                return this.fixedTimeFieldSpecified;
            }
            set {
                this.fixedTimeFieldSpecified = value;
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
        public System.Nullable<bool> HasImage {
            get {
                return this.hasImageField;
            }
            set {
                this.hasImageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasImageSpecified {
            get {
                return this.hasImageFieldSpecified;
            }
            set {
                this.hasImageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<byte> ImageLocation {
            get {
                return this.imageLocationField;
            }
            set {
                this.imageLocationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImageLocationSpecified {
            get {
                return this.imageLocationFieldSpecified;
            }
            set {
                this.imageLocationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ImageViewUrl {
            get {
                return this.imageViewUrlField;
            }
            set {
                this.imageViewUrlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string InWritingUserUID {
            get {
                return this.inWritingUserUIDField;
            }
            set {
                this.inWritingUserUIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string InfectionName {
            get {
                return this.infectionNameField;
            }
            set {
                this.infectionNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> InvitroTime {
            get {
                return this.invitroTimeField;
            }
            set {
                this.invitroTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InvitroTimeSpecified {
            get {
                return this.invitroTimeFieldSpecified;
            }
            set {
                this.invitroTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string InvoicesNo {
            get {
                return this.invoicesNoField;
            }
            set {
                this.invoicesNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> IssueDate {
            get {
                return this.issueDateField;
            }
            set {
                this.issueDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IssueDateSpecified {
            get {
                return this.issueDateFieldSpecified;
            }
            set {
                this.issueDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string KosUniqueID {
            get {
                return this.kosUniqueIDField;
            }
            set {
                this.kosUniqueIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string LastMenstrualDate {
            get {
                return this.lastMenstrualDateField;
            }
            set {
                this.lastMenstrualDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> LockFlag {
            get {
                return this.lockFlagField;
            }
            set {
                this.lockFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LockFlagSpecified {
            get {
                return this.lockFlagFieldSpecified;
            }
            set {
                this.lockFlagFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string LockReason {
            get {
                return this.lockReasonField;
            }
            set {
                this.lockReasonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string LockUserUID {
            get {
                return this.lockUserUIDField;
            }
            set {
                this.lockUserUIDField = value;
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
        public System.Nullable<int> MessageCount {
            get {
                return this.messageCountField;
            }
            set {
                this.messageCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MessageCountSpecified {
            get {
                return this.messageCountFieldSpecified;
            }
            set {
                this.messageCountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MetalFlag {
            get {
                return this.metalFlagField;
            }
            set {
                this.metalFlagField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MultiDrugFastFlag {
            get {
                return this.multiDrugFastFlagField;
            }
            set {
                this.multiDrugFastFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> NeedScheduleFlag {
            get {
                return this.needScheduleFlagField;
            }
            set {
                this.needScheduleFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NeedScheduleFlagSpecified {
            get {
                return this.needScheduleFlagFieldSpecified;
            }
            set {
                this.needScheduleFlagFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> ObservationDate {
            get {
                return this.observationDateField;
            }
            set {
                this.observationDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ObservationDateSpecified {
            get {
                return this.observationDateFieldSpecified;
            }
            set {
                this.observationDateFieldSpecified = value;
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
        public System.Nullable<System.DateTime> ObservationEndDate {
            get {
                return this.observationEndDateField;
            }
            set {
                this.observationEndDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ObservationEndDateSpecified {
            get {
                return this.observationEndDateFieldSpecified;
            }
            set {
                this.observationEndDateFieldSpecified = value;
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
        public System.Nullable<System.DateTime> OperationDate {
            get {
                return this.operationDateField;
            }
            set {
                this.operationDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OperationDateSpecified {
            get {
                return this.operationDateFieldSpecified;
            }
            set {
                this.operationDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OperationMemo {
            get {
                return this.operationMemoField;
            }
            set {
                this.operationMemoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OperationOrderNO {
            get {
                return this.operationOrderNOField;
            }
            set {
                this.operationOrderNOField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OrderUID {
            get {
                return this.orderUIDField;
            }
            set {
                this.orderUIDField = value;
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
        public string OrganizationName {
            get {
                return this.organizationNameField;
            }
            set {
                this.organizationNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PacsConnectionName {
            get {
                return this.pacsConnectionNameField;
            }
            set {
                this.pacsConnectionNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PastHistory {
            get {
                return this.pastHistoryField;
            }
            set {
                this.pastHistoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PatientClassObr {
            get {
                return this.patientClassObrField;
            }
            set {
                this.patientClassObrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Payments {
            get {
                return this.paymentsField;
            }
            set {
                this.paymentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PaymentsSpecified {
            get {
                return this.paymentsFieldSpecified;
            }
            set {
                this.paymentsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> PaymentsFlag {
            get {
                return this.paymentsFlagField;
            }
            set {
                this.paymentsFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PaymentsFlagSpecified {
            get {
                return this.paymentsFlagFieldSpecified;
            }
            set {
                this.paymentsFlagFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PhysicalExam {
            get {
                return this.physicalExamField;
            }
            set {
                this.physicalExamField = value;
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
        public System.Nullable<short> PregnancyDays {
            get {
                return this.pregnancyDaysField;
            }
            set {
                this.pregnancyDaysField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PregnancyDaysSpecified {
            get {
                return this.pregnancyDaysFieldSpecified;
            }
            set {
                this.pregnancyDaysFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> PreliminaryDate {
            get {
                return this.preliminaryDateField;
            }
            set {
                this.preliminaryDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreliminaryDateSpecified {
            get {
                return this.preliminaryDateFieldSpecified;
            }
            set {
                this.preliminaryDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PricingFlag {
            get {
                return this.pricingFlagField;
            }
            set {
                this.pricingFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<byte> PriorityFlag {
            get {
                return this.priorityFlagField;
            }
            set {
                this.priorityFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PriorityFlagSpecified {
            get {
                return this.priorityFlagFieldSpecified;
            }
            set {
                this.priorityFlagFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<byte> PrivacyLevel {
            get {
                return this.privacyLevelField;
            }
            set {
                this.privacyLevelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrivacyLevelSpecified {
            get {
                return this.privacyLevelFieldSpecified;
            }
            set {
                this.privacyLevelFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PrivacyLevelExt {
            get {
                return this.privacyLevelExtField;
            }
            set {
                this.privacyLevelExtField = value;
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
        public string PromptMsg {
            get {
                return this.promptMsgField;
            }
            set {
                this.promptMsgField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ProviderID {
            get {
                return this.providerIDField;
            }
            set {
                this.providerIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ProviderIDCardNO {
            get {
                return this.providerIDCardNOField;
            }
            set {
                this.providerIDCardNOField = value;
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
        public System.Nullable<long> QueueResultSeq {
            get {
                return this.queueResultSeqField;
            }
            set {
                this.queueResultSeqField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QueueResultSeqSpecified {
            get {
                return this.queueResultSeqFieldSpecified;
            }
            set {
                this.queueResultSeqFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ReObservationUID {
            get {
                return this.reObservationUIDField;
            }
            set {
                this.reObservationUIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<short> ReceiptPrintCount {
            get {
                return this.receiptPrintCountField;
            }
            set {
                this.receiptPrintCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReceiptPrintCountSpecified {
            get {
                return this.receiptPrintCountFieldSpecified;
            }
            set {
                this.receiptPrintCountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> ReceiptPrintTime {
            get {
                return this.receiptPrintTimeField;
            }
            set {
                this.receiptPrintTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReceiptPrintTimeSpecified {
            get {
                return this.receiptPrintTimeFieldSpecified;
            }
            set {
                this.receiptPrintTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> RegTime {
            get {
                return this.regTimeField;
            }
            set {
                this.regTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RegTimeSpecified {
            get {
                return this.regTimeFieldSpecified;
            }
            set {
                this.regTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RegionPlacerOrderNO {
            get {
                return this.regionPlacerOrderNOField;
            }
            set {
                this.regionPlacerOrderNOField = value;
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
        public string RelevantClinicalInfo {
            get {
                return this.relevantClinicalInfoField;
            }
            set {
                this.relevantClinicalInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RepositoryUniqueID {
            get {
                return this.repositoryUniqueIDField;
            }
            set {
                this.repositoryUniqueIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ReqURL {
            get {
                return this.reqURLField;
            }
            set {
                this.reqURLField = value;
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
        public string RequestMemo {
            get {
                return this.requestMemoField;
            }
            set {
                this.requestMemoField = value;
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
        public string RequestOrgName {
            get {
                return this.requestOrgNameField;
            }
            set {
                this.requestOrgNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> RequestedDate {
            get {
                return this.requestedDateField;
            }
            set {
                this.requestedDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RequestedDateSpecified {
            get {
                return this.requestedDateFieldSpecified;
            }
            set {
                this.requestedDateFieldSpecified = value;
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
        public System.Nullable<System.DateTime> ResultDate {
            get {
                return this.resultDateField;
            }
            set {
                this.resultDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResultDateSpecified {
            get {
                return this.resultDateFieldSpecified;
            }
            set {
                this.resultDateFieldSpecified = value;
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
        public System.Nullable<short> ResultPrintCount {
            get {
                return this.resultPrintCountField;
            }
            set {
                this.resultPrintCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResultPrintCountSpecified {
            get {
                return this.resultPrintCountFieldSpecified;
            }
            set {
                this.resultPrintCountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> ResultPrintTime {
            get {
                return this.resultPrintTimeField;
            }
            set {
                this.resultPrintTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResultPrintTimeSpecified {
            get {
                return this.resultPrintTimeFieldSpecified;
            }
            set {
                this.resultPrintTimeFieldSpecified = value;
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
        public string ResultTempFlag {
            get {
                return this.resultTempFlagField;
            }
            set {
                this.resultTempFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ResultViewUrl {
            get {
                return this.resultViewUrlField;
            }
            set {
                this.resultViewUrlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> ReviseDate {
            get {
                return this.reviseDateField;
            }
            set {
                this.reviseDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReviseDateSpecified {
            get {
                return this.reviseDateFieldSpecified;
            }
            set {
                this.reviseDateFieldSpecified = value;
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
        public System.Nullable<System.DateTime> ScheduleEndDate {
            get {
                return this.scheduleEndDateField;
            }
            set {
                this.scheduleEndDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScheduleEndDateSpecified {
            get {
                return this.scheduleEndDateFieldSpecified;
            }
            set {
                this.scheduleEndDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> ScheduleEndTimeDetail {
            get {
                return this.scheduleEndTimeDetailField;
            }
            set {
                this.scheduleEndTimeDetailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScheduleEndTimeDetailSpecified {
            get {
                return this.scheduleEndTimeDetailFieldSpecified;
            }
            set {
                this.scheduleEndTimeDetailFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> ScheduleExpectEndDate {
            get {
                return this.scheduleExpectEndDateField;
            }
            set {
                this.scheduleExpectEndDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScheduleExpectEndDateSpecified {
            get {
                return this.scheduleExpectEndDateFieldSpecified;
            }
            set {
                this.scheduleExpectEndDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> ScheduleExpectStartDate {
            get {
                return this.scheduleExpectStartDateField;
            }
            set {
                this.scheduleExpectStartDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScheduleExpectStartDateSpecified {
            get {
                return this.scheduleExpectStartDateFieldSpecified;
            }
            set {
                this.scheduleExpectStartDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScheduleFlag {
            get {
                return this.scheduleFlagField;
            }
            set {
                this.scheduleFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScheduleID {
            get {
                return this.scheduleIDField;
            }
            set {
                this.scheduleIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScheduleNotice {
            get {
                return this.scheduleNoticeField;
            }
            set {
                this.scheduleNoticeField = value;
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
        public System.Nullable<short> ScheduleQuantity {
            get {
                return this.scheduleQuantityField;
            }
            set {
                this.scheduleQuantityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScheduleQuantitySpecified {
            get {
                return this.scheduleQuantityFieldSpecified;
            }
            set {
                this.scheduleQuantityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScheduleRequireType {
            get {
                return this.scheduleRequireTypeField;
            }
            set {
                this.scheduleRequireTypeField = value;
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
        public System.Nullable<byte> ScheduleRoute {
            get {
                return this.scheduleRouteField;
            }
            set {
                this.scheduleRouteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScheduleRouteSpecified {
            get {
                return this.scheduleRouteFieldSpecified;
            }
            set {
                this.scheduleRouteFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> ScheduleSaveDate {
            get {
                return this.scheduleSaveDateField;
            }
            set {
                this.scheduleSaveDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScheduleSaveDateSpecified {
            get {
                return this.scheduleSaveDateFieldSpecified;
            }
            set {
                this.scheduleSaveDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ScheduleSeq {
            get {
                return this.scheduleSeqField;
            }
            set {
                this.scheduleSeqField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScheduleSeqSpecified {
            get {
                return this.scheduleSeqFieldSpecified;
            }
            set {
                this.scheduleSeqFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> ScheduleStartDate {
            get {
                return this.scheduleStartDateField;
            }
            set {
                this.scheduleStartDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScheduleStartDateSpecified {
            get {
                return this.scheduleStartDateFieldSpecified;
            }
            set {
                this.scheduleStartDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> ScheduleStartTimeDetail {
            get {
                return this.scheduleStartTimeDetailField;
            }
            set {
                this.scheduleStartTimeDetailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScheduleStartTimeDetailSpecified {
            get {
                return this.scheduleStartTimeDetailFieldSpecified;
            }
            set {
                this.scheduleStartTimeDetailFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<byte> ScheduleStatus {
            get {
                return this.scheduleStatusField;
            }
            set {
                this.scheduleStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScheduleStatusSpecified {
            get {
                return this.scheduleStatusFieldSpecified;
            }
            set {
                this.scheduleStatusFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScheduleTimeDetail {
            get {
                return this.scheduleTimeDetailField;
            }
            set {
                this.scheduleTimeDetailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> ScheduledDate {
            get {
                return this.scheduledDateField;
            }
            set {
                this.scheduledDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScheduledDateSpecified {
            get {
                return this.scheduledDateFieldSpecified;
            }
            set {
                this.scheduledDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> ScheduledDateEnd {
            get {
                return this.scheduledDateEndField;
            }
            set {
                this.scheduledDateEndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScheduledDateEndSpecified {
            get {
                return this.scheduledDateEndFieldSpecified;
            }
            set {
                this.scheduledDateEndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> SelfScheduleFlag {
            get {
                return this.selfScheduleFlagField;
            }
            set {
                this.selfScheduleFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SelfScheduleFlagSpecified {
            get {
                return this.selfScheduleFlagFieldSpecified;
            }
            set {
                this.selfScheduleFlagFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ServiceCodeScheme {
            get {
                return this.serviceCodeSchemeField;
            }
            set {
                this.serviceCodeSchemeField = value;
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
        public string ServiceIDInsur {
            get {
                return this.serviceIDInsurField;
            }
            set {
                this.serviceIDInsurField = value;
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
        public System.Nullable<System.DateTime> SignInDate {
            get {
                return this.signInDateField;
            }
            set {
                this.signInDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SignInDateSpecified {
            get {
                return this.signInDateFieldSpecified;
            }
            set {
                this.signInDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SpecialityExam {
            get {
                return this.specialityExamField;
            }
            set {
                this.specialityExamField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SpecimenCount {
            get {
                return this.specimenCountField;
            }
            set {
                this.specimenCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SpecimenID {
            get {
                return this.specimenIDField;
            }
            set {
                this.specimenIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SpecimenName {
            get {
                return this.specimenNameField;
            }
            set {
                this.specimenNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> SpecimenReceivedDate {
            get {
                return this.specimenReceivedDateField;
            }
            set {
                this.specimenReceivedDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpecimenReceivedDateSpecified {
            get {
                return this.specimenReceivedDateFieldSpecified;
            }
            set {
                this.specimenReceivedDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SpecimenSource {
            get {
                return this.specimenSourceField;
            }
            set {
                this.specimenSourceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SpecimenType {
            get {
                return this.specimenTypeField;
            }
            set {
                this.specimenTypeField = value;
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
        public string SurgeryExam {
            get {
                return this.surgeryExamField;
            }
            set {
                this.surgeryExamField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SurgeryFindings {
            get {
                return this.surgeryFindingsField;
            }
            set {
                this.surgeryFindingsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Symptom {
            get {
                return this.symptomField;
            }
            set {
                this.symptomField = value;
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> UnProcessWorkflowCount {
            get {
                return this.unProcessWorkflowCountField;
            }
            set {
                this.unProcessWorkflowCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnProcessWorkflowCountSpecified {
            get {
                return this.unProcessWorkflowCountFieldSpecified;
            }
            set {
                this.unProcessWorkflowCountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<short> WaitNumber {
            get {
                return this.waitNumberField;
            }
            set {
                this.waitNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WaitNumberSpecified {
            get {
                return this.waitNumberFieldSpecified;
            }
            set {
                this.waitNumberFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<short> WaitTime {
            get {
                return this.waitTimeField;
            }
            set {
                this.waitTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WaitTimeSpecified {
            get {
                return this.waitTimeFieldSpecified;
            }
            set {
                this.waitTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string WriteBackFlag {
            get {
                return this.writeBackFlagField;
            }
            set {
                this.writeBackFlagField = value;
            }
        }
    }
}
