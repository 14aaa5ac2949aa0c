namespace Medical.Common.TeldetiaService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel.Exam")]
    public class ObservationSchedule {
        
        private string crossTimeDetailField;
        
        private string operationMemoField;
        
        private string receiptPrintCountField;
        
        private string receiptPrintTimeField;
        
        private string scheduleEndDateField;
        
        private string scheduleEndTimeDetailField;
        
        private string scheduleIDField;
        
        private string scheduleNoticeField;
        
        private string scheduleOperatorIDField;
        
        private string scheduleOperatorNameField;
        
        private string scheduleRequireTypeField;
        
        private string scheduleResourceNameField;
        
        private string scheduleResourceUIDField;
        
        private string scheduleRouteField;
        
        private string scheduleStartDateField;
        
        private string scheduleStartTimeDetailField;
        
        private string scheduleTimeDetailField;
        
        private string waitNumberField;
        
        private string waitTimeField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CrossTimeDetail {
            get {
                return this.crossTimeDetailField;
            }
            set {
                this.crossTimeDetailField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OperationMemo {
            get {
                return this.operationMemoField;
            }
            set {
                this.operationMemoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ReceiptPrintCount {
            get {
                return this.receiptPrintCountField;
            }
            set {
                this.receiptPrintCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ReceiptPrintTime {
            get {
                return this.receiptPrintTimeField;
            }
            set {
                this.receiptPrintTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScheduleEndDate {
            get {
                return this.scheduleEndDateField;
            }
            set {
                this.scheduleEndDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScheduleEndTimeDetail {
            get {
                return this.scheduleEndTimeDetailField;
            }
            set {
                this.scheduleEndTimeDetailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScheduleID {
            get {
                return this.scheduleIDField;
            }
            set {
                this.scheduleIDField = value;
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
        public string ScheduleOperatorID {
            get {
                return this.scheduleOperatorIDField;
            }
            set {
                this.scheduleOperatorIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScheduleOperatorName {
            get {
                return this.scheduleOperatorNameField;
            }
            set {
                this.scheduleOperatorNameField = value;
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
        public string ScheduleResourceName {
            get {
                return this.scheduleResourceNameField;
            }
            set {
                this.scheduleResourceNameField = value;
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
        public string ScheduleRoute {
            get {
                return this.scheduleRouteField;
            }
            set {
                this.scheduleRouteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScheduleStartDate {
            get {
                return this.scheduleStartDateField;
            }
            set {
                this.scheduleStartDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScheduleStartTimeDetail {
            get {
                return this.scheduleStartTimeDetailField;
            }
            set {
                this.scheduleStartTimeDetailField = value;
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
        public string WaitNumber {
            get {
                return this.waitNumberField;
            }
            set {
                this.waitNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string WaitTime {
            get {
                return this.waitTimeField;
            }
            set {
                this.waitTimeField = value;
            }
        }
    }
}
