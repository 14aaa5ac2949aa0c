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
    public class ScheduleArrangeTimeInfo {
        
        private string appointmentQuantityField;
        
        private string doctorNameField;
        
        private string endTimeField;
        
        private string quantityField;
        
        private string scheduleTimeStatusField;
        
        private string startTimeField;
        
        private string timeDetailUIDField;

        private string titleMsgField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AppointmentQuantity {
            get {
                return this.appointmentQuantityField;
            }
            set {
                this.appointmentQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DoctorName {
            get {
                return this.doctorNameField;
            }
            set {
                this.doctorNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string EndTime {
            get {
                return this.endTimeField;
            }
            set {
                this.endTimeField = value;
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
        public string ScheduleTimeStatus {
            get {
                return this.scheduleTimeStatusField;
            }
            set {
                this.scheduleTimeStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StartTime {
            get {
                return this.startTimeField;
            }
            set {
                this.startTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TimeDetailUID {
            get {
                return this.timeDetailUIDField;
            }
            set {
                this.timeDetailUIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TitleMsg {
            get {
                return this.titleMsgField;
            }
            set {
                this.titleMsgField = value;
            }
        }
    }
}
