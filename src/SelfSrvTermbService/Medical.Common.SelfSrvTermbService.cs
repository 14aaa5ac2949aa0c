#pragma warning disable 1591

namespace Medical.Common.SelfSrvTermbService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5476")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evrinix.com/SelfSrvTermbService")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Ct_repeat_pattern_udDTO {
        
        private System.Nullable<long> zprimary_key_valueField;
        
        private string zfrequence_codeField;
        
        private string frequence_nameField;
        
        private string zchinese_descriptionField;
        
        private string english_descriptionField;
        
        private string frequence_commentField;
        
        private string zspell_codeField;
        
        private string zspell_code2Field;
        
        private string zout_or_inpatientField;
        
        private System.Nullable<long> zcycle_lengthField;
        
        private string zcycle_unitField;
        
        private System.Nullable<long> zcycle_numberField;
        
        private string zweek_daysField;
        
        private string zfrequence_hoursField;
        
        private string zprint_nameField;
        
        private string zstatusField;
        
        private string zsort_numberField;
        
        private string zinsurance_frequence_codeField;
        
        private string zcreate_dateField;
        
        private string zcreate_timeField;
        
        private string zmodify_dateField;
        
        private string zmodify_timeField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> Zprimary_key_value {
            get {
                return this.zprimary_key_valueField;
            }
            set {
                this.zprimary_key_valueField = value;
            }
        }
        
        public string Zfrequence_code {
            get {
                return this.zfrequence_codeField;
            }
            set {
                this.zfrequence_codeField = value;
            }
        }
        
        public string Frequence_name {
            get {
                return this.frequence_nameField;
            }
            set {
                this.frequence_nameField = value;
            }
        }
        
        public string Zchinese_description {
            get {
                return this.zchinese_descriptionField;
            }
            set {
                this.zchinese_descriptionField = value;
            }
        }
        
        public string English_description {
            get {
                return this.english_descriptionField;
            }
            set {
                this.english_descriptionField = value;
            }
        }
        
        public string Frequence_comment {
            get {
                return this.frequence_commentField;
            }
            set {
                this.frequence_commentField = value;
            }
        }
        
        public string Zspell_code {
            get {
                return this.zspell_codeField;
            }
            set {
                this.zspell_codeField = value;
            }
        }
        
        public string Zspell_code2 {
            get {
                return this.zspell_code2Field;
            }
            set {
                this.zspell_code2Field = value;
            }
        }
        
        public string Zout_or_inpatient {
            get {
                return this.zout_or_inpatientField;
            }
            set {
                this.zout_or_inpatientField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> Zcycle_length {
            get {
                return this.zcycle_lengthField;
            }
            set {
                this.zcycle_lengthField = value;
            }
        }
        
        public string Zcycle_unit {
            get {
                return this.zcycle_unitField;
            }
            set {
                this.zcycle_unitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> Zcycle_number {
            get {
                return this.zcycle_numberField;
            }
            set {
                this.zcycle_numberField = value;
            }
        }
        
        public string Zweek_days {
            get {
                return this.zweek_daysField;
            }
            set {
                this.zweek_daysField = value;
            }
        }
        
        public string Zfrequence_hours {
            get {
                return this.zfrequence_hoursField;
            }
            set {
                this.zfrequence_hoursField = value;
            }
        }
        
        public string Zprint_name {
            get {
                return this.zprint_nameField;
            }
            set {
                this.zprint_nameField = value;
            }
        }
        
        public string Zstatus {
            get {
                return this.zstatusField;
            }
            set {
                this.zstatusField = value;
            }
        }
        
        public string Zsort_number {
            get {
                return this.zsort_numberField;
            }
            set {
                this.zsort_numberField = value;
            }
        }
        
        public string Zinsurance_frequence_code {
            get {
                return this.zinsurance_frequence_codeField;
            }
            set {
                this.zinsurance_frequence_codeField = value;
            }
        }
        
        public string Zcreate_date {
            get {
                return this.zcreate_dateField;
            }
            set {
                this.zcreate_dateField = value;
            }
        }
        
        public string Zcreate_time {
            get {
                return this.zcreate_timeField;
            }
            set {
                this.zcreate_timeField = value;
            }
        }
        
        public string Zmodify_date {
            get {
                return this.zmodify_dateField;
            }
            set {
                this.zmodify_dateField = value;
            }
        }
        
        public string Zmodify_time {
            get {
                return this.zmodify_timeField;
            }
            set {
                this.zmodify_timeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5476")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evrinix.com/SelfSrvTermbService")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ResponseEntity {
        
        private string codeField;
        
        private string messageField;
        
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }
}

#pragma warning restore 1591
