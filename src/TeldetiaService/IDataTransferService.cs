namespace Medical.Common.TeldetiaService {
    using System;
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    [DesignerCategoryAttribute("code")]
    [DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel.ADT")]
    [System.SerializableAttribute()]
    public class Patient {
        
        private string addressCityField;
        
        private string addressDetailField;
        
        private string addressDistrictField;
        
        private string addressIDCardField;
        
        private string addressProvinceField;
        
        private string addressRoadField;
        
        private string addressStreetField;
        
        private string birthDateField;
        
        private string birthPlaceField;
        
        private string businessPhoneNOField;
        
        private string citizenshipField;
        
        private string contactPhoneNOField;
        
        private string createOrgnizationIDField;
        
        private string createUserIDField;
        
        private string createUserNameField;
        
        private string emailField;
        
        private string healthCardNOField;
        
        private string homePhoneNOField;
        
        private string iDCardNOField;
        
        private string identityIDField;
        
        private string identityTypeField;
        
        private string inHospitalFlagField;
        
        private string insuranceIDField;
        
        private string insuranceTypeField;
        
        private string isMPIField;
        
        private string languageField;
        
        private string maritalStatusField;
        
        private string motherNameField;
        
        private string nameField;
        
        private string nameSpellField;
        
        private string nationField;
        
        private string occupationField;

        private string pIDAssigningAuthorityField;
        
        private string patientIDField;
        
        private string patientMasterIDField;
        
        private string postalcodeField;
        
        private string sexField;
        
        private string workUnitField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AddressCity {
            get {
                return this.addressCityField;
            }
            set {
                this.addressCityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AddressDetail {
            get {
                return this.addressDetailField;
            }
            set {
                this.addressDetailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AddressDistrict {
            get {
                return this.addressDistrictField;
            }
            set {
                this.addressDistrictField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AddressIDCard {
            get {
                return this.addressIDCardField;
            }
            set {
                this.addressIDCardField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AddressProvince {
            get {
                return this.addressProvinceField;
            }
            set {
                this.addressProvinceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AddressRoad {
            get {
                return this.addressRoadField;
            }
            set {
                this.addressRoadField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AddressStreet {
            get {
                return this.addressStreetField;
            }
            set {
                this.addressStreetField = value;
            }
        }
        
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
        public string BirthPlace {
            get {
                return this.birthPlaceField;
            }
            set {
                this.birthPlaceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string BusinessPhoneNO {
            get {
                return this.businessPhoneNOField;
            }
            set {
                this.businessPhoneNOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Citizenship {
            get {
                return this.citizenshipField;
            }
            set {
                this.citizenshipField = value;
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
        public string CreateOrgnizationID {
            get {
                return this.createOrgnizationIDField;
            }
            set {
                this.createOrgnizationIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CreateUserID {
            get {
                return this.createUserIDField;
            }
            set {
                this.createUserIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CreateUserName {
            get {
                return this.createUserNameField;
            }
            set {
                this.createUserNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string HealthCardNO {
            get {
                return this.healthCardNOField;
            }
            set {
                this.healthCardNOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string HomePhoneNO {
            get {
                return this.homePhoneNOField;
            }
            set {
                this.homePhoneNOField = value;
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
        public string IdentityID {
            get {
                return this.identityIDField;
            }
            set {
                this.identityIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IdentityType {
            get {
                return this.identityTypeField;
            }
            set {
                this.identityTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string InHospitalFlag {
            get {
                return this.inHospitalFlagField;
            }
            set {
                this.inHospitalFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string InsuranceID {
            get {
                return this.insuranceIDField;
            }
            set {
                this.insuranceIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string InsuranceType {
            get {
                return this.insuranceTypeField;
            }
            set {
                this.insuranceTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IsMPI {
            get {
                return this.isMPIField;
            }
            set {
                this.isMPIField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MaritalStatus {
            get {
                return this.maritalStatusField;
            }
            set {
                this.maritalStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MotherName {
            get {
                return this.motherNameField;
            }
            set {
                this.motherNameField = value;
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
        public string NameSpell {
            get {
                return this.nameSpellField;
            }
            set {
                this.nameSpellField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Nation {
            get {
                return this.nationField;
            }
            set {
                this.nationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Occupation {
            get {
                return this.occupationField;
            }
            set {
                this.occupationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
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
        public string PatientMasterID {
            get {
                return this.patientMasterIDField;
            }
            set {
                this.patientMasterIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Postalcode {
            get {
                return this.postalcodeField;
            }
            set {
                this.postalcodeField = value;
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
        public string WorkUnit {
            get {
                return this.workUnitField;
            }
            set {
                this.workUnitField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    [DesignerCategoryAttribute("code")]
    [DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel.ADT")]
    [System.SerializableAttribute()]
    public class Visit {
        
        private string accompanyFlagField;
        
        private string admissionTypeField;
        
        private string admitDateField;
        
        private string admitDeptIDField;
        
        private string admitDeptNameField;
        
        private string admitPatConditionField;
        
        private string admittingDoctorIDField;
        
        private string admittingDoctorNameField;
        
        private string ageField;
        
        private string ageUnitField;
        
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
        
        private string dischargeDateField;
        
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
        
        private string occupationField;
        
        private string organizationIDField;
        
        private string outPatientNOField;
        
        private string pIDAssigningAuthorityField;
        
        private string patientClassField;
        
        private string patientIDField;
        
        private string patientTypeField;
        
        private string paymentModeField;
        
        private string pointOfCareField;
        
        private string pointOfCareIDField;
        
        private string pregnancyContinueField;
        
        private string pregnancyFlagField;
        
        private string primaryDiagnosisField;
        
        private string reAmissionFlagField;
        
        private string roomField;
        
        private string strengthsDiseasesField;
        
        private string totalChargesField;
        
        private string totalPaymentsField;
        
        private string visitIDField;
        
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
        public string AdmitDate {
            get {
                return this.admitDateField;
            }
            set {
                this.admitDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AdmitDeptID {
            get {
                return this.admitDeptIDField;
            }
            set {
                this.admitDeptIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AdmitDeptName {
            get {
                return this.admitDeptNameField;
            }
            set {
                this.admitDeptNameField = value;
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
        public string Age {
            get {
                return this.ageField;
            }
            set {
                this.ageField = value;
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
        public string DischargeDate {
            get {
                return this.dischargeDateField;
            }
            set {
                this.dischargeDateField = value;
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
        public string Occupation {
            get {
                return this.occupationField;
            }
            set {
                this.occupationField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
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
        public string PregnancyFlag {
            get {
                return this.pregnancyFlagField;
            }
            set {
                this.pregnancyFlagField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string PrimaryDiagnosis
        {
            get
            {
                return this.primaryDiagnosisField;
            }
            set
            {
                this.primaryDiagnosisField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string ReAmissionFlag {
            get {
                return this.reAmissionFlagField;
            }
            set {
                this.reAmissionFlagField = value;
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
        public string TotalCharges {
            get {
                return this.totalChargesField;
            }
            set {
                this.totalChargesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TotalPayments {
            get {
                return this.totalPaymentsField;
            }
            set {
                this.totalPaymentsField = value;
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
    
    /// <remarks/>
    [GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    [DesignerCategoryAttribute("code")]
    [DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel.Exam")]
    [System.SerializableAttribute()]
    public class LabInfoWithFile : LabInfo {
        
        private ExamFile[] fileListField;
        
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
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    [DesignerCategoryAttribute("code")]
    [DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel.Exam")]
    [System.SerializableAttribute()]
    public class QueueRequestInfo {
        
        private string contactPhoneNOField;
        
        private string fillerAssigningAuthorityField;
        
        private string fillerOrderNOField;
        
        private string medRecNOField;
        
        private string nameField;
        
        private string observationLocationField;
        
        private string observationUIDField;
        
        private string organizationIDField;
        
        private string patientClassField;
        
        private string patientTypeField;
        
        private string placerAssigningAuthorityField;
        
        private string placerOrderNOField;
        
        private string procedureIDField;
        
        private string procedureNameField;
        
        private string queueDateField;
        
        private string queueTimeEndField;
        
        private string queueTimeExtendFlagField;
        
        private string queueTimeStartField;
        
        private string scheduleSeqField;
        
        private string serviceIDField;
        
        private string serviceSectIDField;
        
        private string serviceTextField;
        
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
        public string QueueDate {
            get {
                return this.queueDateField;
            }
            set {
                this.queueDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string QueueTimeEnd {
            get {
                return this.queueTimeEndField;
            }
            set {
                this.queueTimeEndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string QueueTimeExtendFlag {
            get {
                return this.queueTimeExtendFlagField;
            }
            set {
                this.queueTimeExtendFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string QueueTimeStart {
            get {
                return this.queueTimeStartField;
            }
            set {
                this.queueTimeStartField = value;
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
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    [DesignerCategoryAttribute("code")]
    [DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel.Exam")]
    [System.SerializableAttribute()]
    public class ScheduleOrderNewInfo {
        
        private string observationUIDField;
        
        private string orderNewPlacerOrderNOField;
        
        private string scheduleOperatorIDField;
        
        private string scheduleOperatorNameField;
        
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
        public string OrderNewPlacerOrderNO {
            get {
                return this.orderNewPlacerOrderNOField;
            }
            set {
                this.orderNewPlacerOrderNOField = value;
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
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    [DesignerCategoryAttribute("code")]
    [DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExamRequestScheduleInfoQuery))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExamInfoQuery))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExamDiagnosisWorkflowQuery))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExamConsultWorkflowQuery))]
    public class BaseQuery {
        
        private string orderField;
        
        private int pageField;
        
        private bool pageFieldSpecified;
        
        private int rowsField;
        
        private bool rowsFieldSpecified;
        
        private string sortField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Order {
            get {
                return this.orderField;
            }
            set {
                this.orderField = value;
            }
        }
        
        /// <remarks/>
        public int Page {
            get {
                return this.pageField;
            }
            set {
                this.pageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PageSpecified {
            get {
                return this.pageFieldSpecified;
            }
            set {
                this.pageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int Rows {
            get {
                return this.rowsField;
            }
            set {
                this.rowsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RowsSpecified {
            get {
                return this.rowsFieldSpecified;
            }
            set {
                this.rowsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Sort {
            get {
                return this.sortField;
            }
            set {
                this.sortField = value;
            }
        }
    }
}
