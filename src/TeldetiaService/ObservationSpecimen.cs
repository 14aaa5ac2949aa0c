namespace Medical.Common.TeldetiaService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;


    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel.Exam")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    public partial class ObservationSpecimen {

        private string collectionDateField;

        private string collectionDeptField;

        private string collectionMethodField;

        private string collectionVolumeField;

        private string collectorIDField;

        private string collectorNameField;

        private string fixedTimeField;

        private string invitroTimeField;

        private string specimenCountField;

        private string specimenIDField;

        private string specimenNameField;

        private string specimenReceivedDateField;

        private string specimenReceiverIDField;

        private string specimenReceiverNameField;

        private string specimenSendCheckMaterialField;

        private string specimenSendDateField;

        private string specimenSendDoctorIDField;

        private string specimenSendDoctorNameField;

        private string specimenSendDoctorPhoneField;

        private string specimenSourceField;

        private string specimenTypeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CollectionDate {
            get {
                return this.collectionDateField;
            }
            set {
                this.collectionDateField = value;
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
        public string FixedTime {
            get {
                return this.fixedTimeField;
            }
            set {
                this.fixedTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string InvitroTime {
            get {
                return this.invitroTimeField;
            }
            set {
                this.invitroTimeField = value;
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
        public string SpecimenReceivedDate {
            get {
                return this.specimenReceivedDateField;
            }
            set {
                this.specimenReceivedDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SpecimenReceiverID {
            get {
                return this.specimenReceiverIDField;
            }
            set {
                this.specimenReceiverIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SpecimenReceiverName {
            get {
                return this.specimenReceiverNameField;
            }
            set {
                this.specimenReceiverNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SpecimenSendCheckMaterial {
            get {
                return this.specimenSendCheckMaterialField;
            }
            set {
                this.specimenSendCheckMaterialField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SpecimenSendDate {
            get {
                return this.specimenSendDateField;
            }
            set {
                this.specimenSendDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SpecimenSendDoctorID {
            get {
                return this.specimenSendDoctorIDField;
            }
            set {
                this.specimenSendDoctorIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SpecimenSendDoctorName {
            get {
                return this.specimenSendDoctorNameField;
            }
            set {
                this.specimenSendDoctorNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SpecimenSendDoctorPhone {
            get {
                return this.specimenSendDoctorPhoneField;
            }
            set {
                this.specimenSendDoctorPhoneField = value;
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
    }
}
