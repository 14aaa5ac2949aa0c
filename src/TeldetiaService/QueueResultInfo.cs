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
    public class QueueResultInfo {
        
        private string observationUIDField;
        
        private string queueDateField;
        
        private string queueIDField;
        
        private string queueNameField;
        
        private string queueNoField;
        
        private string queueNoCharField;
        
        private System.Nullable<byte> queueNoModeField;
        
        private bool queueNoModeFieldSpecified;
        
        private string queueNoPrefixField;
        
        private string queueNoSeparatorField;
        
        private string queueResultSeqField;
        
        private System.Nullable<System.DateTime> scheduleEndDateField;
        
        private bool scheduleEndDateFieldSpecified;
        
        private System.Nullable<System.DateTime> scheduleEndTimeDetailField;
        
        private bool scheduleEndTimeDetailFieldSpecified;
        
        private string scheduleNoticeField;
        
        private string scheduleResourceLocationField;
        
        private string scheduleResourceNameField;
        
        private string scheduleResourceRoomField;
        
        private string scheduleResourceUIDField;
        
        private System.Nullable<System.DateTime> scheduleStartDateField;
        
        private bool scheduleStartDateFieldSpecified;
        
        private System.Nullable<System.DateTime> scheduleStartTimeDetailField;
        
        private bool scheduleStartTimeDetailFieldSpecified;
        
        private string scheduleTimeDetailField;
        
        private System.Nullable<int> sortNOField;
        
        private bool sortNOFieldSpecified;
        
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
        public string QueueDate {
            get {
                return this.queueDateField;
            }
            set {
                this.queueDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string QueueID {
            get {
                return this.queueIDField;
            }
            set {
                this.queueIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string QueueName {
            get {
                return this.queueNameField;
            }
            set {
                this.queueNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string QueueNo {
            get {
                return this.queueNoField;
            }
            set {
                this.queueNoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string QueueNoChar {
            get {
                return this.queueNoCharField;
            }
            set {
                this.queueNoCharField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<byte> QueueNoMode {
            get {
                return this.queueNoModeField;
            }
            set {
                this.queueNoModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QueueNoModeSpecified {
            get {
                return this.queueNoModeFieldSpecified;
            }
            set {
                this.queueNoModeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string QueueNoPrefix {
            get {
                return this.queueNoPrefixField;
            }
            set {
                this.queueNoPrefixField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string QueueNoSeparator {
            get {
                return this.queueNoSeparatorField;
            }
            set {
                this.queueNoSeparatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string QueueResultSeq {
            get {
                return this.queueResultSeqField;
            }
            set {
                this.queueResultSeqField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> ScheduleEndDate {
            get {
                return this.scheduleEndDateField;
            }
            set {
                this.scheduleEndDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScheduleEndDateSpecified {
            get {
                return this.scheduleEndDateFieldSpecified;
            }
            set {
                this.scheduleEndDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> ScheduleEndTimeDetail {
            get {
                return this.scheduleEndTimeDetailField;
            }
            set {
                this.scheduleEndTimeDetailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScheduleEndTimeDetailSpecified {
            get {
                return this.scheduleEndTimeDetailFieldSpecified;
            }
            set {
                this.scheduleEndTimeDetailFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScheduleNotice {
            get {
                return this.scheduleNoticeField;
            }
            set {
                this.scheduleNoticeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScheduleResourceLocation {
            get {
                return this.scheduleResourceLocationField;
            }
            set {
                this.scheduleResourceLocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScheduleResourceName {
            get {
                return this.scheduleResourceNameField;
            }
            set {
                this.scheduleResourceNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScheduleResourceRoom {
            get {
                return this.scheduleResourceRoomField;
            }
            set {
                this.scheduleResourceRoomField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScheduleResourceUID {
            get {
                return this.scheduleResourceUIDField;
            }
            set {
                this.scheduleResourceUIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> ScheduleStartDate {
            get {
                return this.scheduleStartDateField;
            }
            set {
                this.scheduleStartDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScheduleStartDateSpecified {
            get {
                return this.scheduleStartDateFieldSpecified;
            }
            set {
                this.scheduleStartDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> ScheduleStartTimeDetail {
            get {
                return this.scheduleStartTimeDetailField;
            }
            set {
                this.scheduleStartTimeDetailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScheduleStartTimeDetailSpecified {
            get {
                return this.scheduleStartTimeDetailFieldSpecified;
            }
            set {
                this.scheduleStartTimeDetailFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScheduleTimeDetail {
            get {
                return this.scheduleTimeDetailField;
            }
            set {
                this.scheduleTimeDetailField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> SortNO {
            get {
                return this.sortNOField;
            }
            set {
                this.sortNOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SortNOSpecified {
            get {
                return this.sortNOFieldSpecified;
            }
            set {
                this.sortNOFieldSpecified = value;
            }
        }
    }
}
