namespace Medical.Common.TeldetiaService {
    /// <remarks/>
    [System.Xml.Serialization.XmlInclude(typeof(PatientVisitObservationRequest))]
    [System.Xml.Serialization.XmlInclude(typeof(PatientVisitExam))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel")]
    public class PatientVisit : PatientIndexTbl {
        
        private string accompanyFlagField;
        
        private string admissionTypeField;
        
        private System.Nullable<System.DateTime> admitDateField;
        
        private bool admitDateFieldSpecified;
        
        private string admitPatConditionField;
        
        private string admittingDoctorIDField;
        
        private string admittingDoctorNameField;
        
        private System.Nullable<short> ageField;
        
        private bool ageFieldSpecified;
        
        private string ageUnitField;
        
        private string alternateVisitIDField;
        
        private string assigningAuthorityField;
        
        private string attendingDoctorIDField;
        
        private string attendingDoctorNameField;
        
        private string bedField;
        
        private string cardNOField;
        
        private string cardTypeField;
        
        private string clinicalPathwayField;
        
        private string curPatConditionField;
        
        private string daySurgeryFlagField;
        
        private string deptIDField;
        
        private string deptNameField;
        
        private string diabetesFlagField;
        
        private string dietTypeField;
        
        private string directorDoctorIDField;
        
        private string directorDoctorNameField;
        
        private System.Nullable<System.DateTime> dischargeDateField;
        
        private bool dischargeDateFieldSpecified;
        
        private string dischargeDispositionField;
        
        private string emergencyGradingField;
        
        private string fallScoreField;
        
        private string gLTypeField;
        
        private string gLlevelField;
        
        private string greenChannelFlagField;
        
        private string inPatientNOField;
        
        private string medRecNOField;
        
        private string medicalPaymentModeField;
        
        private string nursingGradeField;
        
        private string occupationVisitField;
        
        private string outPatientNOField;
        
        private string patientClassField;
        
        private string patientTypeField;
        
        private string paymentModeField;
        
        private string pointOfCareField;
        
        private string pointOfCareIDField;
        
        private string pregnancyContinueField;
        
        private System.Nullable<bool> pregnancyFlagField;
        
        private bool pregnancyFlagFieldSpecified;
        
        private string primaryDiagnosisField;
        
        private System.Nullable<bool> reAmissionFlagField;
        
        private bool reAmissionFlagFieldSpecified;

        private string roomField;
        
        private string strengthsDiseasesField;
        
        private System.Nullable<decimal> totalChargesField;
        
        private bool totalChargesFieldSpecified;
        
        private System.Nullable<decimal> totalPaymentsField;
        
        private bool totalPaymentsFieldSpecified;
        
        private string visitIDField;
        
        private string visitOrganizationIDField;
        
        private string visitOrganizationNameField;
        
        private string visitTimesField;
        
        private string visitUIDField;
        
        private string vteScoreField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AccompanyFlag {
            get {
                return this.accompanyFlagField;
            }
            set {
                this.accompanyFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AdmissionType {
            get {
                return this.admissionTypeField;
            }
            set {
                this.admissionTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> AdmitDate {
            get {
                return this.admitDateField;
            }
            set {
                this.admitDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdmitDateSpecified {
            get {
                return this.admitDateFieldSpecified;
            }
            set {
                this.admitDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AdmitPatCondition {
            get {
                return this.admitPatConditionField;
            }
            set {
                this.admitPatConditionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AdmittingDoctorID {
            get {
                return this.admittingDoctorIDField;
            }
            set {
                this.admittingDoctorIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AdmittingDoctorName {
            get {
                return this.admittingDoctorNameField;
            }
            set {
                this.admittingDoctorNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<short> Age {
            get {
                return this.ageField;
            }
            set {
                this.ageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AgeSpecified {
            get {
                return this.ageFieldSpecified;
            }
            set {
                this.ageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AgeUnit {
            get {
                return this.ageUnitField;
            }
            set {
                this.ageUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AlternateVisitID {
            get {
                return this.alternateVisitIDField;
            }
            set {
                this.alternateVisitIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AssigningAuthority {
            get {
                return this.assigningAuthorityField;
            }
            set {
                this.assigningAuthorityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AttendingDoctorID {
            get {
                return this.attendingDoctorIDField;
            }
            set {
                this.attendingDoctorIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AttendingDoctorName {
            get {
                return this.attendingDoctorNameField;
            }
            set {
                this.attendingDoctorNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Bed {
            get {
                return this.bedField;
            }
            set {
                this.bedField = value;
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
        public string ClinicalPathway {
            get {
                return this.clinicalPathwayField;
            }
            set {
                this.clinicalPathwayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CurPatCondition {
            get {
                return this.curPatConditionField;
            }
            set {
                this.curPatConditionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DaySurgeryFlag {
            get {
                return this.daySurgeryFlagField;
            }
            set {
                this.daySurgeryFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DeptID {
            get {
                return this.deptIDField;
            }
            set {
                this.deptIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DeptName {
            get {
                return this.deptNameField;
            }
            set {
                this.deptNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DiabetesFlag {
            get {
                return this.diabetesFlagField;
            }
            set {
                this.diabetesFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DietType {
            get {
                return this.dietTypeField;
            }
            set {
                this.dietTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DirectorDoctorID {
            get {
                return this.directorDoctorIDField;
            }
            set {
                this.directorDoctorIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DirectorDoctorName {
            get {
                return this.directorDoctorNameField;
            }
            set {
                this.directorDoctorNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DischargeDate {
            get {
                return this.dischargeDateField;
            }
            set {
                this.dischargeDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DischargeDateSpecified {
            get {
                return this.dischargeDateFieldSpecified;
            }
            set {
                this.dischargeDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DischargeDisposition {
            get {
                return this.dischargeDispositionField;
            }
            set {
                this.dischargeDispositionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string EmergencyGrading {
            get {
                return this.emergencyGradingField;
            }
            set {
                this.emergencyGradingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FallScore {
            get {
                return this.fallScoreField;
            }
            set {
                this.fallScoreField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string GLType {
            get {
                return this.gLTypeField;
            }
            set {
                this.gLTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string GLlevel {
            get {
                return this.gLlevelField;
            }
            set {
                this.gLlevelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string GreenChannelFlag {
            get {
                return this.greenChannelFlagField;
            }
            set {
                this.greenChannelFlagField = value;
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
        public string MedicalPaymentMode {
            get {
                return this.medicalPaymentModeField;
            }
            set {
                this.medicalPaymentModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NursingGrade {
            get {
                return this.nursingGradeField;
            }
            set {
                this.nursingGradeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OccupationVisit {
            get {
                return this.occupationVisitField;
            }
            set {
                this.occupationVisitField = value;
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
        public string PatientType {
            get {
                return this.patientTypeField;
            }
            set {
                this.patientTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PaymentMode {
            get {
                return this.paymentModeField;
            }
            set {
                this.paymentModeField = value;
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
        public string PregnancyContinue {
            get {
                return this.pregnancyContinueField;
            }
            set {
                this.pregnancyContinueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> PregnancyFlag {
            get {
                return this.pregnancyFlagField;
            }
            set {
                this.pregnancyFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PregnancyFlagSpecified {
            get {
                return this.pregnancyFlagFieldSpecified;
            }
            set {
                this.pregnancyFlagFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PrimaryDiagnosis {
            get {
                return this.primaryDiagnosisField;
            }
            set {
                this.primaryDiagnosisField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> ReAmissionFlag {
            get {
                return this.reAmissionFlagField;
            }
            set {
                this.reAmissionFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReAmissionFlagSpecified {
            get {
                return this.reAmissionFlagFieldSpecified;
            }
            set {
                this.reAmissionFlagFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Room {
            get {
                return this.roomField;
            }
            set {
                this.roomField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StrengthsDiseases {
            get {
                return this.strengthsDiseasesField;
            }
            set {
                this.strengthsDiseasesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> TotalCharges {
            get {
                return this.totalChargesField;
            }
            set {
                this.totalChargesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalChargesSpecified {
            get {
                return this.totalChargesFieldSpecified;
            }
            set {
                this.totalChargesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> TotalPayments {
            get {
                return this.totalPaymentsField;
            }
            set {
                this.totalPaymentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalPaymentsSpecified {
            get {
                return this.totalPaymentsFieldSpecified;
            }
            set {
                this.totalPaymentsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string VisitID {
            get {
                return this.visitIDField;
            }
            set {
                this.visitIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string VisitOrganizationID {
            get {
                return this.visitOrganizationIDField;
            }
            set {
                this.visitOrganizationIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string VisitOrganizationName {
            get {
                return this.visitOrganizationNameField;
            }
            set {
                this.visitOrganizationNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string VisitTimes {
            get {
                return this.visitTimesField;
            }
            set {
                this.visitTimesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string VisitUID {
            get {
                return this.visitUIDField;
            }
            set {
                this.visitUIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string VteScore {
            get {
                return this.vteScoreField;
            }
            set {
                this.vteScoreField = value;
            }
        }
    }
}
