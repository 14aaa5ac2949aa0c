using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;
using System.Xml;
namespace Medical.Common.TeldetiaService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel.Exam")]
    public class ExamRequestScheduleArrangeResultInfo {
        
        private string examItemField;
        
        private string medRecNOField;
        
        private string organizationIDField;
        
        private string patientClassField;
        
        private string placerAssigningAuthorityField;
        
        private string placerOrderNOField;
        
        private string procedureNameField;
        
        private string quantityField;
        
        private string resourceLocationField;
        
        private string resourceNameField;
        
        private string resourceRoomField;
        
        private string resourceUIDField;
        
        private ScheduleArrangeResourceInfo[] scheduleArrangeResourceInfoListField;
        
        private string scheduleDateField;
        
        private string scheduleFlagField;
        
        private string scheduleTimeField;
        
        private string serviceSectIDField;
        
        private string serviceTextField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ExamItem {
            get {
                return this.examItemField;
            }
            set {
                this.examItemField = value;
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
        public string ProcedureName {
            get {
                return this.procedureNameField;
            }
            set {
                this.procedureNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ResourceLocation {
            get {
                return this.resourceLocationField;
            }
            set {
                this.resourceLocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ResourceName {
            get {
                return this.resourceNameField;
            }
            set {
                this.resourceNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ResourceRoom {
            get {
                return this.resourceRoomField;
            }
            set {
                this.resourceRoomField = value;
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
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public ScheduleArrangeResourceInfo[] ScheduleArrangeResourceInfoList {
            get {
                return this.scheduleArrangeResourceInfoListField;
            }
            set {
                this.scheduleArrangeResourceInfoListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScheduleDate {
            get {
                return this.scheduleDateField;
            }
            set {
                this.scheduleDateField = value;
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
        public string ScheduleTime {
            get {
                return this.scheduleTimeField;
            }
            set {
                this.scheduleTimeField = value;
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
    }
}
