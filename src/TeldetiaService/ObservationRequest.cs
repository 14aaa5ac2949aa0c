namespace Medical.Common.TeldetiaService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel.Exam")]
    [System.SerializableAttribute()]
    public class ObservationRequest {
        
        private string abnormalFlagsField;
        
        private string accessionNumberField;
        
        private string accessoryExamField;
        
        private string adverseReactionField;
        
        private string anesFlagField;
        
        private string attentionField;
        
        private string auditDateField;
        
        private string bCodeNumField;
        
        private string callDateField;
        
        private string chargesField;
        
        private string clinicDiagnosisField;
        
        private string clinicInfoTypeField;
        
        private string collectionDeptField;
        
        private string collectionMethodField;
        
        private string collectionVolumeField;
        
        private string collectorIDField;
        
        private string collectorNameField;
        
        private string consultEndDateField;
        
        private string consultRequestDateField;
        
        private string consultStatusField;
        
        private string contrastAgentAmountField;
        
        private string contrastAgentChargesField;
        
        private string contrastAgentCodeField;
        
        private string contrastAgentNameField;
        
        private string contrastAgentSpecField;
        
        private string criticalValueField;
        
        private string dataSourceField;
        
        private string dicomAccNumberField;
        
        private string digitalImageNeedField;
        
        private string diseaseReportField;
        
        private System.Nullable<int> drugDoseField;
        
        private bool drugDoseFieldSpecified;
        
        private string equipmentModelField;
        
        private string fastingFlagField;
        
        private string fillerAssigningAuthorityField;
        
        private string fillerOrderNOField;
        
        private string fillerPatientIDField;
        
        private string filmChargesField;
        
        private string filmCountField;
        
        private string filmNeedField;
        
        private string fixedTimeField;
        
        private string groupIDField;
        
        private string hasImageField;
        
        private string heightField;
        
        private string idcasStateField;
        
        private string imageLocationField;
        
        private string infectionNameField;
        
        private string invitroTimeField;
        
        private string invoicesNoField;
        
        private string issueDateField;
        
        private string kosUniqueIDField;
        
        private string lastMenstrualDateField;
        
        private string lockFlagField;
        
        private string lockReasonField;
        
        private string lockUserUIDField;
        
        private string medicalRecordField;
        
        private string memoField;
        
        private string metalFlagField;
        
        private string multiDrugFastField;
        
        private string multiDrugFastFlagField;
        
        private string observationDateField;
        
        private string observationDeptIDField;
        
        private string observationDeptNameField;
        
        private string observationEndDateField;
        
        private string observationEquipmentField;
        
        private string observationEquipmentIDField;
        
        private string observationLocationField;
        
        private string observationMethodField;
        
        private string observationUIDField;
        
        private string operationDateField;
        
        private string operationOrderNOField;
        
        private string organizationIDField;
        
        private string organizationNameField;
        
        private string pIDAssigningAuthorityField;
        
        private string pastHistoryField;
        
        private string patientClassField;
        
        private string patientIDField;
        
        private string paymentsField;
        
        private string paymentsFlagField;
        
        private string physicalExamField;
        
        private string placerAssigningAuthorityField;
        
        private string placerOrderDetailNOField;
        
        private string placerOrderNOField;
        
        private string pregnancyDaysField;
        
        private string preliminaryDateField;
        
        private string pricingFlagField;
        
        private string priorityFlagField;
        
        private string privacyLevelField;
        
        private string privacyLevelExtField;
        
        private string procedureIDField;
        
        private string procedureNameField;
        
        private string providerIDField;
        
        private string providerIDCardNOField;
        
        private string providerNameField;
        
        private string providerPhoneField;
        
        private string reObservationUIDField;
        
        private string reasonField;
        
        private string regTimeField;
        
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
        
        private string requestedDateField;
        
        private string resultAssistantIDField;
        
        private string resultAssistantNameField;
        
        private string resultDateField;
        
        private string resultOrganizationIDField;
        
        private string resultPrincipalIDField;
        
        private string resultPrincipalNameField;
        
        private string resultPrintCountField;
        
        private string resultPrintTimeField;
        
        private string resultPrintUserIDField;
        
        private string resultPrintUserNameField;
        
        private string resultReviseIDField;
        
        private string resultReviseNameField;
        
        private string resultServiceCenterUIDField;
        
        private string resultStatusField;
        
        private string resultStatusCodeField;
        
        private string resultTempFlagField;
        
        private string reviseDateField;
        
        private string scheduleExpectEndDateField;
        
        private string scheduleExpectStartDateField;
        
        private string scheduleOrderFlagField;
        
        private string scheduleRequireTypeField;
        
        private string scheduledDateField;
        
        private string scheduledDateEndField;
        
        private string serviceCodeSchemeField;
        
        private string serviceIDField;
        
        private string serviceIDInsurField;
        
        private string serviceSectIDField;
        
        private string serviceTextField;
        
        private string signInDateField;
        
        private string specialityExamField;
        
        private string specimenCountField;
        
        private string specimenIDField;
        
        private string specimenNameField;
        
        private string specimenReceivedDateField;
        
        private string specimenSourceField;
        
        private string specimenTypeField;
        
        private string studyInstanceUIDField;
        
        private string surgeryExamField;
        
        private string surgeryFindingsField;
        
        private string symptomField;
        
        private string technicianIDField;
        
        private string technicianNameField;
        
        private string transportationModeField;
        
        private string weightField;
        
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
        public string AccessionNumber {
            get {
                return this.accessionNumberField;
            }
            set {
                this.accessionNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AccessoryExam {
            get {
                return this.accessoryExamField;
            }
            set {
                this.accessoryExamField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AdverseReaction {
            get {
                return this.adverseReactionField;
            }
            set {
                this.adverseReactionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AnesFlag {
            get {
                return this.anesFlagField;
            }
            set {
                this.anesFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Attention {
            get {
                return this.attentionField;
            }
            set {
                this.attentionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AuditDate {
            get {
                return this.auditDateField;
            }
            set {
                this.auditDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string BCodeNum {
            get {
                return this.bCodeNumField;
            }
            set {
                this.bCodeNumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CallDate {
            get {
                return this.callDateField;
            }
            set {
                this.callDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Charges {
            get {
                return this.chargesField;
            }
            set {
                this.chargesField = value;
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
        public string ClinicInfoType {
            get {
                return this.clinicInfoTypeField;
            }
            set {
                this.clinicInfoTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CollectionDept {
            get {
                return this.collectionDeptField;
            }
            set {
                this.collectionDeptField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CollectionMethod {
            get {
                return this.collectionMethodField;
            }
            set {
                this.collectionMethodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CollectionVolume {
            get {
                return this.collectionVolumeField;
            }
            set {
                this.collectionVolumeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CollectorID {
            get {
                return this.collectorIDField;
            }
            set {
                this.collectorIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CollectorName {
            get {
                return this.collectorNameField;
            }
            set {
                this.collectorNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ConsultEndDate {
            get {
                return this.consultEndDateField;
            }
            set {
                this.consultEndDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ConsultRequestDate {
            get {
                return this.consultRequestDateField;
            }
            set {
                this.consultRequestDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ConsultStatus {
            get {
                return this.consultStatusField;
            }
            set {
                this.consultStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ContrastAgentAmount {
            get {
                return this.contrastAgentAmountField;
            }
            set {
                this.contrastAgentAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ContrastAgentCharges {
            get {
                return this.contrastAgentChargesField;
            }
            set {
                this.contrastAgentChargesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ContrastAgentCode {
            get {
                return this.contrastAgentCodeField;
            }
            set {
                this.contrastAgentCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ContrastAgentName {
            get {
                return this.contrastAgentNameField;
            }
            set {
                this.contrastAgentNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ContrastAgentSpec {
            get {
                return this.contrastAgentSpecField;
            }
            set {
                this.contrastAgentSpecField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CriticalValue {
            get {
                return this.criticalValueField;
            }
            set {
                this.criticalValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DataSource {
            get {
                return this.dataSourceField;
            }
            set {
                this.dataSourceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DicomAccNumber {
            get {
                return this.dicomAccNumberField;
            }
            set {
                this.dicomAccNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DigitalImageNeed {
            get {
                return this.digitalImageNeedField;
            }
            set {
                this.digitalImageNeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DiseaseReport {
            get {
                return this.diseaseReportField;
            }
            set {
                this.diseaseReportField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> DrugDose {
            get {
                return this.drugDoseField;
            }
            set {
                this.drugDoseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DrugDoseSpecified {
            get {
                return this.drugDoseFieldSpecified;
            }
            set {
                this.drugDoseFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string EquipmentModel {
            get {
                return this.equipmentModelField;
            }
            set {
                this.equipmentModelField = value;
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
        public string FillerPatientID {
            get {
                return this.fillerPatientIDField;
            }
            set {
                this.fillerPatientIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FilmCharges {
            get {
                return this.filmChargesField;
            }
            set {
                this.filmChargesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FilmCount {
            get {
                return this.filmCountField;
            }
            set {
                this.filmCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FilmNeed {
            get {
                return this.filmNeedField;
            }
            set {
                this.filmNeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FixedTime {
            get {
                return this.fixedTimeField;
            }
            set {
                this.fixedTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string GroupID {
            get {
                return this.groupIDField;
            }
            set {
                this.groupIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string HasImage {
            get {
                return this.hasImageField;
            }
            set {
                this.hasImageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IdcasState {
            get {
                return this.idcasStateField;
            }
            set {
                this.idcasStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ImageLocation {
            get {
                return this.imageLocationField;
            }
            set {
                this.imageLocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string InfectionName {
            get {
                return this.infectionNameField;
            }
            set {
                this.infectionNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string InvitroTime {
            get {
                return this.invitroTimeField;
            }
            set {
                this.invitroTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string InvoicesNo {
            get {
                return this.invoicesNoField;
            }
            set {
                this.invoicesNoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IssueDate {
            get {
                return this.issueDateField;
            }
            set {
                this.issueDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string KosUniqueID {
            get {
                return this.kosUniqueIDField;
            }
            set {
                this.kosUniqueIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string LastMenstrualDate {
            get {
                return this.lastMenstrualDateField;
            }
            set {
                this.lastMenstrualDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string LockFlag {
            get {
                return this.lockFlagField;
            }
            set {
                this.lockFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string LockReason {
            get {
                return this.lockReasonField;
            }
            set {
                this.lockReasonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string LockUserUID {
            get {
                return this.lockUserUIDField;
            }
            set {
                this.lockUserUIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MedicalRecord {
            get {
                return this.medicalRecordField;
            }
            set {
                this.medicalRecordField = value;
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
        public string MetalFlag {
            get {
                return this.metalFlagField;
            }
            set {
                this.metalFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MultiDrugFast {
            get {
                return this.multiDrugFastField;
            }
            set {
                this.multiDrugFastField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MultiDrugFastFlag {
            get {
                return this.multiDrugFastFlagField;
            }
            set {
                this.multiDrugFastFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ObservationDate {
            get {
                return this.observationDateField;
            }
            set {
                this.observationDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ObservationDeptID {
            get {
                return this.observationDeptIDField;
            }
            set {
                this.observationDeptIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ObservationDeptName {
            get {
                return this.observationDeptNameField;
            }
            set {
                this.observationDeptNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ObservationEndDate {
            get {
                return this.observationEndDateField;
            }
            set {
                this.observationEndDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ObservationEquipment {
            get {
                return this.observationEquipmentField;
            }
            set {
                this.observationEquipmentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ObservationEquipmentID {
            get {
                return this.observationEquipmentIDField;
            }
            set {
                this.observationEquipmentIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ObservationLocation {
            get {
                return this.observationLocationField;
            }
            set {
                this.observationLocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ObservationMethod {
            get {
                return this.observationMethodField;
            }
            set {
                this.observationMethodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ObservationUID {
            get {
                return this.observationUIDField;
            }
            set {
                this.observationUIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OperationDate {
            get {
                return this.operationDateField;
            }
            set {
                this.operationDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OperationOrderNO {
            get {
                return this.operationOrderNOField;
            }
            set {
                this.operationOrderNOField = value;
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
        public string OrganizationName {
            get {
                return this.organizationNameField;
            }
            set {
                this.organizationNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIDAssigningAuthority {
            get {
                return this.pIDAssigningAuthorityField;
            }
            set {
                this.pIDAssigningAuthorityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PastHistory {
            get {
                return this.pastHistoryField;
            }
            set {
                this.pastHistoryField = value;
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
        public string PatientID {
            get {
                return this.patientIDField;
            }
            set {
                this.patientIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Payments {
            get {
                return this.paymentsField;
            }
            set {
                this.paymentsField = value;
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
        public string PhysicalExam {
            get {
                return this.physicalExamField;
            }
            set {
                this.physicalExamField = value;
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
        public string PlacerOrderDetailNO {
            get {
                return this.placerOrderDetailNOField;
            }
            set {
                this.placerOrderDetailNOField = value;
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
        public string PregnancyDays {
            get {
                return this.pregnancyDaysField;
            }
            set {
                this.pregnancyDaysField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PreliminaryDate {
            get {
                return this.preliminaryDateField;
            }
            set {
                this.preliminaryDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PricingFlag {
            get {
                return this.pricingFlagField;
            }
            set {
                this.pricingFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PriorityFlag {
            get {
                return this.priorityFlagField;
            }
            set {
                this.priorityFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PrivacyLevel {
            get {
                return this.privacyLevelField;
            }
            set {
                this.privacyLevelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PrivacyLevelExt {
            get {
                return this.privacyLevelExtField;
            }
            set {
                this.privacyLevelExtField = value;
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
        public string ProviderID {
            get {
                return this.providerIDField;
            }
            set {
                this.providerIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ProviderIDCardNO {
            get {
                return this.providerIDCardNOField;
            }
            set {
                this.providerIDCardNOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ProviderName {
            get {
                return this.providerNameField;
            }
            set {
                this.providerNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ProviderPhone {
            get {
                return this.providerPhoneField;
            }
            set {
                this.providerPhoneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ReObservationUID {
            get {
                return this.reObservationUIDField;
            }
            set {
                this.reObservationUIDField = value;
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
        public string RegTime {
            get {
                return this.regTimeField;
            }
            set {
                this.regTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RegionPlacerOrderNO {
            get {
                return this.regionPlacerOrderNOField;
            }
            set {
                this.regionPlacerOrderNOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RegisterID {
            get {
                return this.registerIDField;
            }
            set {
                this.registerIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RegisterName {
            get {
                return this.registerNameField;
            }
            set {
                this.registerNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RelevantClinicalInfo {
            get {
                return this.relevantClinicalInfoField;
            }
            set {
                this.relevantClinicalInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RepositoryUniqueID {
            get {
                return this.repositoryUniqueIDField;
            }
            set {
                this.repositoryUniqueIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ReqURL {
            get {
                return this.reqURLField;
            }
            set {
                this.reqURLField = value;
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
        public string RequestMemo {
            get {
                return this.requestMemoField;
            }
            set {
                this.requestMemoField = value;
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
        public string RequestOrgName {
            get {
                return this.requestOrgNameField;
            }
            set {
                this.requestOrgNameField = value;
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
        public string ResultAssistantID {
            get {
                return this.resultAssistantIDField;
            }
            set {
                this.resultAssistantIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ResultAssistantName {
            get {
                return this.resultAssistantNameField;
            }
            set {
                this.resultAssistantNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ResultDate {
            get {
                return this.resultDateField;
            }
            set {
                this.resultDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ResultOrganizationID {
            get {
                return this.resultOrganizationIDField;
            }
            set {
                this.resultOrganizationIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ResultPrincipalID {
            get {
                return this.resultPrincipalIDField;
            }
            set {
                this.resultPrincipalIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ResultPrincipalName {
            get {
                return this.resultPrincipalNameField;
            }
            set {
                this.resultPrincipalNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ResultPrintCount {
            get {
                return this.resultPrintCountField;
            }
            set {
                this.resultPrintCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ResultPrintTime {
            get {
                return this.resultPrintTimeField;
            }
            set {
                this.resultPrintTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ResultPrintUserID {
            get {
                return this.resultPrintUserIDField;
            }
            set {
                this.resultPrintUserIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ResultPrintUserName {
            get {
                return this.resultPrintUserNameField;
            }
            set {
                this.resultPrintUserNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ResultReviseID {
            get {
                return this.resultReviseIDField;
            }
            set {
                this.resultReviseIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ResultReviseName {
            get {
                return this.resultReviseNameField;
            }
            set {
                this.resultReviseNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ResultServiceCenterUID {
            get {
                return this.resultServiceCenterUIDField;
            }
            set {
                this.resultServiceCenterUIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ResultStatus {
            get {
                return this.resultStatusField;
            }
            set {
                this.resultStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ResultStatusCode {
            get {
                return this.resultStatusCodeField;
            }
            set {
                this.resultStatusCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ResultTempFlag {
            get {
                return this.resultTempFlagField;
            }
            set {
                this.resultTempFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ReviseDate {
            get {
                return this.reviseDateField;
            }
            set {
                this.reviseDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScheduleExpectEndDate {
            get {
                return this.scheduleExpectEndDateField;
            }
            set {
                this.scheduleExpectEndDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScheduleExpectStartDate {
            get {
                return this.scheduleExpectStartDateField;
            }
            set {
                this.scheduleExpectStartDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScheduleOrderFlag {
            get {
                return this.scheduleOrderFlagField;
            }
            set {
                this.scheduleOrderFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScheduleRequireType {
            get {
                return this.scheduleRequireTypeField;
            }
            set {
                this.scheduleRequireTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScheduledDate {
            get {
                return this.scheduledDateField;
            }
            set {
                this.scheduledDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScheduledDateEnd {
            get {
                return this.scheduledDateEndField;
            }
            set {
                this.scheduledDateEndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ServiceCodeScheme {
            get {
                return this.serviceCodeSchemeField;
            }
            set {
                this.serviceCodeSchemeField = value;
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
        public string ServiceIDInsur {
            get {
                return this.serviceIDInsurField;
            }
            set {
                this.serviceIDInsurField = value;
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
        public string SignInDate {
            get {
                return this.signInDateField;
            }
            set {
                this.signInDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SpecialityExam {
            get {
                return this.specialityExamField;
            }
            set {
                this.specialityExamField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SpecimenCount {
            get {
                return this.specimenCountField;
            }
            set {
                this.specimenCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SpecimenID {
            get {
                return this.specimenIDField;
            }
            set {
                this.specimenIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SpecimenName {
            get {
                return this.specimenNameField;
            }
            set {
                this.specimenNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SpecimenReceivedDate {
            get {
                return this.specimenReceivedDateField;
            }
            set {
                this.specimenReceivedDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SpecimenSource {
            get {
                return this.specimenSourceField;
            }
            set {
                this.specimenSourceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SpecimenType {
            get {
                return this.specimenTypeField;
            }
            set {
                this.specimenTypeField = value;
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
        public string SurgeryExam {
            get {
                return this.surgeryExamField;
            }
            set {
                this.surgeryExamField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SurgeryFindings {
            get {
                return this.surgeryFindingsField;
            }
            set {
                this.surgeryFindingsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Symptom {
            get {
                return this.symptomField;
            }
            set {
                this.symptomField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TechnicianID {
            get {
                return this.technicianIDField;
            }
            set {
                this.technicianIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TechnicianName {
            get {
                return this.technicianNameField;
            }
            set {
                this.technicianNameField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
    }
}
