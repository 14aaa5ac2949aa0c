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
    public class ScheduleArrangeDateInfo {
        
        private string appointmentQuantityField;
        
        private string arrangeDayField;
        
        private string arrangeUIDField;
        
        private string arrangeWeekField;
        
        private string quantityField;
        
        private ScheduleArrangeTimeInfo[] scheduleArrangeTimeInfoListField;
        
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
        public string ArrangeDay {
            get {
                return this.arrangeDayField;
            }
            set {
                this.arrangeDayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ArrangeUID {
            get {
                return this.arrangeUIDField;
            }
            set {
                this.arrangeUIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ArrangeWeek {
            get {
                return this.arrangeWeekField;
            }
            set {
                this.arrangeWeekField = value;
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
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public ScheduleArrangeTimeInfo[] ScheduleArrangeTimeInfoList {
            get {
                return this.scheduleArrangeTimeInfoListField;
            }
            set {
                this.scheduleArrangeTimeInfoListField = value;
            }
        }
    }
}
