namespace Medical.Common.SelfSrvTermbService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5476")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.termservice.example/SelfSrvTermbService")]
    public partial class Pm_insurance_center_dict_ltDTO {
        
        private System.Nullable<long> primary_key_valueField;
        
        private string zinsurance_center_idField;
        
        private string zinsurance_center_nameField;
        
        private string zshort_nameField;
        
        private string zspell_codeField;
        
        private string zspell_code2Field;
        
        private string zfee_nameField;
        
        private string zparent_center_nameField;
        
        private string zcenter_flagField;
        
        private string zsort_numberField;
        
        private string zstatusField;
        
        private string zcreate_dateField;
        
        private string zcreate_timeField;
        
        private string zmodify_dateField;
        
        private string zmodify_timeField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> Primary_key_value {
            get { return this.primary_key_valueField; }
            set { this.primary_key_valueField = value; }
        }
        
        public string Zinsurance_center_id {
            get { return this.zinsurance_center_idField; }
            set { this.zinsurance_center_idField = value; }
        }
        
        public string Zinsurance_center_name {
            get { return this.zinsurance_center_nameField; }
            set { this.zinsurance_center_nameField = value; }
        }
        
        public string Zshort_name {
            get { return this.zshort_nameField; }
            set { this.zshort_nameField = value; }
        }
        
        public string Zspell_code {
            get { return this.zspell_codeField; }
            set { this.zspell_codeField = value; }
        }
        
        public string Zspell_code2 {
            get { return this.zspell_code2Field; }
            set { this.zspell_code2Field = value; }
        }
        
        public string Zfee_name {
            get { return this.zfee_nameField; }
            set { this.zfee_nameField = value; }
        }
        
        public string Zparent_center_name {
            get { return this.zparent_center_nameField; }
            set { this.zparent_center_nameField = value; }
        }
        
        public string Zcenter_flag {
            get { return this.zcenter_flagField; }
            set { this.zcenter_flagField = value; }
        }
        
        public string Zsort_number {
            get { return this.zsort_numberField; }
            set { this.zsort_numberField = value; }
        }
        
        public string Zstatus {
            get { return this.zstatusField; }
            set { this.zstatusField = value; }
        }
        
        public string Zcreate_date {
            get { return this.zcreate_dateField; }
            set { this.zcreate_dateField = value; }
        }
        
        public string Zcreate_time {
            get { return this.zcreate_timeField; }
            set { this.zcreate_timeField = value; }
        }
        
        public string Zmodify_date {
            get { return this.zmodify_dateField; }
            set { this.zmodify_dateField = value; }
        }
        
        public string Zmodify_time {
            get { return this.zmodify_timeField; }
            set { this.zmodify_timeField = value; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5476")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.termservice.example/SelfSrvTermbService")]
    public partial class Ct_test_specimen_ltDTO {
        
        private System.Nullable<long> zprimary_key_valueField;
        
        private string zspecimen_idField;
        
        private string zspecimen_codeField;
        
        private string zspecimen_nameField;
        
        private string zspell_codeField;
        
        private string zspell_code2Field;
        
        private string zspecimen_commentField;
        
        private string zstatusField;
        
        private string zcreate_dateField;
        
        private string zcreate_timeField;
        
        private string zmodify_dateField;
        
        private string zmodify_timeField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> Zprimary_key_value {
            get { return this.zprimary_key_valueField; }
            set { this.zprimary_key_valueField = value; }
        }
        
        public string Zspecimen_id {
            get { return this.zspecimen_idField; }
            set { this.zspecimen_idField = value; }
        }
        
        public string Zspecimen_code {
            get { return this.zspecimen_codeField; }
            set { this.zspecimen_codeField = value; }
        }
        
        public string Zspecimen_name {
            get { return this.zspecimen_nameField; }
            set { this.zspecimen_nameField = value; }
        }
        
        public string Zspell_code {
            get { return this.zspell_codeField; }
            set { this.zspell_codeField = value; }
        }
        
        public string Zspell_code2 {
            get { return this.zspell_code2Field; }
            set { this.zspell_code2Field = value; }
        }
        
        public string Zspecimen_comment {
            get { return this.zspecimen_commentField; }
            set { this.zspecimen_commentField = value; }
        }
        
        public string Zstatus {
            get { return this.zstatusField; }
            set { this.zstatusField = value; }
        }
        
        public string Zcreate_date {
            get { return this.zcreate_dateField; }
            set { this.zcreate_dateField = value; }
        }
        
        public string Zcreate_time {
            get { return this.zcreate_timeField; }
            set { this.zcreate_timeField = value; }
        }
        
        public string Zmodify_date {
            get { return this.zmodify_dateField; }
            set { this.zmodify_dateField = value; }
        }
        
        public string Zmodify_time {
            get { return this.zmodify_timeField; }
            set { this.zmodify_timeField = value; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5476")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.termservice.example/SelfSrvTermbService")]
    public partial class Ct_test_specialty_ltDTO {
        
        private System.Nullable<long> zprimary_key_valueField;
        
        private string zspecialty_idField;
        
        private string zspecialty_codeField;
        
        private string zspecialty_nameField;
        
        private string zspell_codeField;
        
        private string zspell_code2Field;
        
        private string zspecialty_commentField;
        
        private string zsort_numberField;
        
        private string zstatusField;
        
        private string zcreate_dateField;
        
        private string zcreate_timeField;
        
        private string zmodify_dateField;
        
        private string zmodify_timeField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> Zprimary_key_value {
            get { return this.zprimary_key_valueField; }
            set { this.zprimary_key_valueField = value; }
        }
        
        public string Zspecialty_id {
            get { return this.zspecialty_idField; }
            set { this.zspecialty_idField = value; }
        }
        
        public string Zspecialty_code {
            get { return this.zspecialty_codeField; }
            set { this.zspecialty_codeField = value; }
        }
        
        public string Zspecialty_name {
            get { return this.zspecialty_nameField; }
            set { this.zspecialty_nameField = value; }
        }
        
        public string Zspell_code {
            get { return this.zspell_codeField; }
            set { this.zspell_codeField = value; }
        }
        
        public string Zspell_code2 {
            get { return this.zspell_code2Field; }
            set { this.zspell_code2Field = value; }
        }
        
        public string Zspecialty_comment {
            get { return this.zspecialty_commentField; }
            set { this.zspecialty_commentField = value; }
        }
        
        public string Zsort_number {
            get { return this.zsort_numberField; }
            set { this.zsort_numberField = value; }
        }
        
        public string Zstatus {
            get { return this.zstatusField; }
            set { this.zstatusField = value; }
        }
        
        public string Zcreate_date {
            get { return this.zcreate_dateField; }
            set { this.zcreate_dateField = value; }
        }
        
        public string Zcreate_time {
            get { return this.zcreate_timeField; }
            set { this.zcreate_timeField = value; }
        }
        
        public string Zmodify_date {
            get { return this.zmodify_dateField; }
            set { this.zmodify_dateField = value; }
        }
        
        public string Zmodify_time {
            get { return this.zmodify_timeField; }
            set { this.zmodify_timeField = value; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5476")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.termservice.example/SelfSrvTermbService")]
    public partial class Ct_supplier_udDTO {
        
        private System.Nullable<long> zprimary_key_valueField;
        
        private string zsupplier_idField;
        
        private string zsupplier_codeField;
        
        private string supplier_nameField;
        
        private string supplier_descriptionField;
        
        private string supplier_commentField;
        
        private string zspell_codeField;
        
        private string zspell_code2Field;
        
        private string zsupplier_phoneField;
        
        private string zsupplier_addressField;
        
        private string zsupplier_zip_codeField;
        
        private string zsupplier_faxField;
        
        private string zsupplier_bank_nameField;
        
        private string zsupplier_bank_accountField;
        
        private string zsupplier_tax_noField;
        
        private string zsupplier_flagField;
        
        private string zstatusField;
        
        private string zcreate_dateField;
        
        private string zcreate_timeField;
        
        private string zmodify_dateField;
        
        private string zmodify_timeField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> Zprimary_key_value {
            get { return this.zprimary_key_valueField; }
            set { this.zprimary_key_valueField = value; }
        }
        
        public string Zsupplier_id {
            get { return this.zsupplier_idField; }
            set { this.zsupplier_idField = value; }
        }
        
        public string Zsupplier_code {
            get { return this.zsupplier_codeField; }
            set { this.zsupplier_codeField = value; }
        }
        
        public string Supplier_name {
            get { return this.supplier_nameField; }
            set { this.supplier_nameField = value; }
        }
        
        public string Supplier_description {
            get { return this.supplier_descriptionField; }
            set { this.supplier_descriptionField = value; }
        }
        
        public string Supplier_comment {
            get { return this.supplier_commentField; }
            set { this.supplier_commentField = value; }
        }
        
        public string Zspell_code {
            get { return this.zspell_codeField; }
            set { this.zspell_codeField = value; }
        }
        
        public string Zspell_code2 {
            get { return this.zspell_code2Field; }
            set { this.zspell_code2Field = value; }
        }
        
        public string Zsupplier_phone {
            get { return this.zsupplier_phoneField; }
            set { this.zsupplier_phoneField = value; }
        }
        
        public string Zsupplier_address {
            get { return this.zsupplier_addressField; }
            set { this.zsupplier_addressField = value; }
        }
        
        public string Zsupplier_zip_code {
            get { return this.zsupplier_zip_codeField; }
            set { this.zsupplier_zip_codeField = value; }
        }
        
        public string Zsupplier_fax {
            get { return this.zsupplier_faxField; }
            set { this.zsupplier_faxField = value; }
        }
        
        public string Zsupplier_bank_name {
            get { return this.zsupplier_bank_nameField; }
            set { this.zsupplier_bank_nameField = value; }
        }
        
        public string Zsupplier_bank_account {
            get { return this.zsupplier_bank_accountField; }
            set { this.zsupplier_bank_accountField = value; }
        }
        
        public string Zsupplier_tax_no {
            get { return this.zsupplier_tax_noField; }
            set { this.zsupplier_tax_noField = value; }
        }
        
        public string Zsupplier_flag {
            get { return this.zsupplier_flagField; }
            set { this.zsupplier_flagField = value; }
        }
        
        public string Zstatus {
            get { return this.zstatusField; }
            set { this.zstatusField = value; }
        }
        
        public string Zcreate_date {
            get { return this.zcreate_dateField; }
            set { this.zcreate_dateField = value; }
        }
        
        public string Zcreate_time {
            get { return this.zcreate_timeField; }
            set { this.zcreate_timeField = value; }
        }
        
        public string Zmodify_date {
            get { return this.zmodify_dateField; }
            set { this.zmodify_dateField = value; }
        }
        
        public string Zmodify_time {
            get { return this.zmodify_timeField; }
            set { this.zmodify_timeField = value; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5476")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.termservice.example/SelfSrvTermbService")]
    public partial class Ct_skin_test_ltDTO {
        
        private System.Nullable<long> zprimary_key_valueField;
        
        private string zskin_test_codeField;
        
        private string zskin_test_nameField;
        
        private string zspell_codeField;
        
        private string zspell_code2Field;
        
        private string zskin_test_commentField;
        
        private string zstatusField;
        
        private string zcreate_dateField;
        
        private string zcreate_timeField;
        
        private string zmodify_dateField;
        
        private string zmodify_timeField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> Zprimary_key_value {
            get { return this.zprimary_key_valueField; }
            set { this.zprimary_key_valueField = value; }
        }
        
        public string Zskin_test_code {
            get { return this.zskin_test_codeField; }
            set { this.zskin_test_codeField = value; }
        }
        
        public string Zskin_test_name {
            get { return this.zskin_test_nameField; }
            set { this.zskin_test_nameField = value; }
        }
        
        public string Zspell_code {
            get { return this.zspell_codeField; }
            set { this.zspell_codeField = value; }
        }
        
        public string Zspell_code2 {
            get { return this.zspell_code2Field; }
            set { this.zspell_code2Field = value; }
        }
        
        public string Zskin_test_comment {
            get { return this.zskin_test_commentField; }
            set { this.zskin_test_commentField = value; }
        }
        
        public string Zstatus {
            get { return this.zstatusField; }
            set { this.zstatusField = value; }
        }
        
        public string Zcreate_date {
            get { return this.zcreate_dateField; }
            set { this.zcreate_dateField = value; }
        }
        
        public string Zcreate_time {
            get { return this.zcreate_timeField; }
            set { this.zcreate_timeField = value; }
        }
        
        public string Zmodify_date {
            get { return this.zmodify_dateField; }
            set { this.zmodify_dateField = value; }
        }
        
        public string Zmodify_time {
            get { return this.zmodify_timeField; }
            set { this.zmodify_timeField = value; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5476")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.termservice.example/SelfSrvTermbService")]
    public partial class Ct_out_inpatient_bill_ltDTO {
        
        private System.Nullable<long> zprimary_key_valueField;
        
        private string zbill_idField;
        
        private string zbill_codeField;
        
        private string zbill_nameField;
        
        private string zspell_codeField;
        
        private string zspell_code2Field;
        
        private string zout_or_inpatientField;
        
        private string zsort_numberField;
        
        private string zstatusField;
        
        private string zcreate_dateField;
        
        private string zcreate_timeField;
        
        private string zmodify_dateField;
        
        private string zmodify_timeField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> Zprimary_key_value {
            get { return this.zprimary_key_valueField; }
            set { this.zprimary_key_valueField = value; }
        }
        
        public string Zbill_id {
            get { return this.zbill_idField; }
            set { this.zbill_idField = value; }
        }
        
        public string Zbill_code {
            get { return this.zbill_codeField; }
            set { this.zbill_codeField = value; }
        }
        
        public string Zbill_name {
            get { return this.zbill_nameField; }
            set { this.zbill_nameField = value; }
        }
        
        public string Zspell_code {
            get { return this.zspell_codeField; }
            set { this.zspell_codeField = value; }
        }
        
        public string Zspell_code2 {
            get { return this.zspell_code2Field; }
            set { this.zspell_code2Field = value; }
        }
        
        public string Zout_or_inpatient {
            get { return this.zout_or_inpatientField; }
            set { this.zout_or_inpatientField = value; }
        }
        
        public string Zsort_number {
            get { return this.zsort_numberField; }
            set { this.zsort_numberField = value; }
        }
        
        public string Zstatus {
            get { return this.zstatusField; }
            set { this.zstatusField = value; }
        }
        
        public string Zcreate_date {
            get { return this.zcreate_dateField; }
            set { this.zcreate_dateField = value; }
        }
        
        public string Zcreate_time {
            get { return this.zcreate_timeField; }
            set { this.zcreate_timeField = value; }
        }
        
        public string Zmodify_date {
            get { return this.zmodify_dateField; }
            set { this.zmodify_dateField = value; }
        }
        
        public string Zmodify_time {
            get { return this.zmodify_timeField; }
            set { this.zmodify_timeField = value; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5476")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.termservice.example/SelfSrvTermbService")]
    public partial class Ct_medical_record_bill_ltDTO {
        
        private System.Nullable<long> zprimary_key_valueField;
        
        private string zbill_idField;
        
        private string zbill_codeField;
        
        private string zbill_nameField;
        
        private string zspell_codeField;
        
        private string zspell_code2Field;
        
        private string zsort_numberField;
        
        private string zstatusField;
        
        private string zcreate_dateField;
        
        private string zcreate_timeField;
        
        private string zmodify_dateField;
        
        private string zmodify_timeField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> Zprimary_key_value {
            get { return this.zprimary_key_valueField; }
            set { this.zprimary_key_valueField = value; }
        }
        
        public string Zbill_id {
            get { return this.zbill_idField; }
            set { this.zbill_idField = value; }
        }
        
        public string Zbill_code {
            get { return this.zbill_codeField; }
            set { this.zbill_codeField = value; }
        }
        
        public string Zbill_name {
            get { return this.zbill_nameField; }
            set { this.zbill_nameField = value; }
        }
        
        public string Zspell_code {
            get { return this.zspell_codeField; }
            set { this.zspell_codeField = value; }
        }
        
        public string Zspell_code2 {
            get { return this.zspell_code2Field; }
            set { this.zspell_code2Field = value; }
        }
        
        public string Zsort_number {
            get { return this.zsort_numberField; }
            set { this.zsort_numberField = value; }
        }
        
        public string Zstatus {
            get { return this.zstatusField; }
            set { this.zstatusField = value; }
        }
        
        public string Zcreate_date {
            get { return this.zcreate_dateField; }
            set { this.zcreate_dateField = value; }
        }
        
        public string Zcreate_time {
            get { return this.zcreate_timeField; }
            set { this.zcreate_timeField = value; }
        }
        
        public string Zmodify_date {
            get { return this.zmodify_dateField; }
            set { this.zmodify_dateField = value; }
        }
        
        public string Zmodify_time {
            get { return this.zmodify_timeField; }
            set { this.zmodify_timeField = value; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5476")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.termservice.example/SelfSrvTermbService")]
    public partial class Ct_insurance_item_ltDTO {
        
        private System.Nullable<long> primary_key_valueField;
        
        private string zinsurance_center_nameField;
        
        private string zitem_codeField;
        
        private string zitem_nameField;
        
        private string zspell_codeField;
        
        private string zspell_code2Field;
        
        private string zunitField;
        
        private string zinsurance_flagField;
        
        private string zoutpatient_bill_nameField;
        
        private string zinpatient_bill_nameField;
        
        private string zprice_percentField;
        
        private string zinsurance_classField;
        
        private string zdosage_nameField;
        
        private string zdrug_specField;
        
        private string zmanufacturersField;
        
        private string zcommentField;
        
        private string zstatusField;
        
        private string zcreate_dateField;
        
        private string zcreate_timeField;
        
        private string zmodify_dateField;
        
        private string zmodify_timeField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> Primary_key_value {
            get { return this.primary_key_valueField; }
            set { this.primary_key_valueField = value; }
        }
        
        public string Zinsurance_center_name {
            get { return this.zinsurance_center_nameField; }
            set { this.zinsurance_center_nameField = value; }
        }
        
        public string Zitem_code {
            get { return this.zitem_codeField; }
            set { this.zitem_codeField = value; }
        }
        
        public string Zitem_name {
            get { return this.zitem_nameField; }
            set { this.zitem_nameField = value; }
        }
        
        public string Zspell_code {
            get { return this.zspell_codeField; }
            set { this.zspell_codeField = value; }
        }
        
        public string Zspell_code2 {
            get { return this.zspell_code2Field; }
            set { this.zspell_code2Field = value; }
        }
        
        public string Zunit {
            get { return this.zunitField; }
            set { this.zunitField = value; }
        }
        
        public string Zinsurance_flag {
            get { return this.zinsurance_flagField; }
            set { this.zinsurance_flagField = value; }
        }
        
        public string Zoutpatient_bill_name {
            get { return this.zoutpatient_bill_nameField; }
            set { this.zoutpatient_bill_nameField = value; }
        }
        
        public string Zinpatient_bill_name {
            get { return this.zinpatient_bill_nameField; }
            set { this.zinpatient_bill_nameField = value; }
        }
        
        public string Zprice_percent {
            get { return this.zprice_percentField; }
            set { this.zprice_percentField = value; }
        }
        
        public string Zinsurance_class {
            get { return this.zinsurance_classField; }
            set { this.zinsurance_classField = value; }
        }
        
        public string Zdosage_name {
            get { return this.zdosage_nameField; }
            set { this.zdosage_nameField = value; }
        }
        
        public string Zdrug_spec {
            get { return this.zdrug_specField; }
            set { this.zdrug_specField = value; }
        }
        
        public string Zmanufacturers {
            get { return this.zmanufacturersField; }
            set { this.zmanufacturersField = value; }
        }
        
        public string Zcomment {
            get { return this.zcommentField; }
            set { this.zcommentField = value; }
        }
        
        public string Zstatus {
            get { return this.zstatusField; }
            set { this.zstatusField = value; }
        }
        
        public string Zcreate_date {
            get { return this.zcreate_dateField; }
            set { this.zcreate_dateField = value; }
        }
        
        public string Zcreate_time {
            get { return this.zcreate_timeField; }
            set { this.zcreate_timeField = value; }
        }
        
        public string Zmodify_date {
            get { return this.zmodify_dateField; }
            set { this.zmodify_dateField = value; }
        }
        
        public string Zmodify_time {
            get { return this.zmodify_timeField; }
            set { this.zmodify_timeField = value; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5476")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.termservice.example/SelfSrvTermbService")]
    public partial class Ct_financial_bill_ltDTO {
        
        private System.Nullable<long> zprimary_key_valueField;
        
        private string zbill_idField;
        
        private string zbill_codeField;
        
        private string zbill_nameField;
        
        private string zspell_codeField;
        
        private string zspell_code2Field;
        
        private string zsort_numberField;
        
        private string zstatusField;
        
        private string zcreate_dateField;
        
        private string zcreate_timeField;
        
        private string zmodify_dateField;
        
        private string zmodify_timeField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> Zprimary_key_value {
            get { return this.zprimary_key_valueField; }
            set { this.zprimary_key_valueField = value; }
        }
        
        public string Zbill_id {
            get { return this.zbill_idField; }
            set { this.zbill_idField = value; }
        }
        
        public string Zbill_code {
            get { return this.zbill_codeField; }
            set { this.zbill_codeField = value; }
        }
        
        public string Zbill_name {
            get { return this.zbill_nameField; }
            set { this.zbill_nameField = value; }
        }
        
        public string Zspell_code {
            get { return this.zspell_codeField; }
            set { this.zspell_codeField = value; }
        }
        
        public string Zspell_code2 {
            get { return this.zspell_code2Field; }
            set { this.zspell_code2Field = value; }
        }
        
        public string Zsort_number {
            get { return this.zsort_numberField; }
            set { this.zsort_numberField = value; }
        }
        
        public string Zstatus {
            get { return this.zstatusField; }
            set { this.zstatusField = value; }
        }
        
        public string Zcreate_date {
            get { return this.zcreate_dateField; }
            set { this.zcreate_dateField = value; }
        }
        
        public string Zcreate_time {
            get { return this.zcreate_timeField; }
            set { this.zcreate_timeField = value; }
        }
        
        public string Zmodify_date {
            get { return this.zmodify_dateField; }
            set { this.zmodify_dateField = value; }
        }
        
        public string Zmodify_time {
            get { return this.zmodify_timeField; }
            set { this.zmodify_timeField = value; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5476")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.termservice.example/SelfSrvTermbService")]
    public partial class Ct_drug_pharmacodynamics_ltDTO {
        
        private System.Nullable<long> zprimary_key_valueField;
        
        private string zdrug_propertyField;
        
        private string zpharmacodynamics_codeField;
        
        private string zpharmacodynamics_nameField;
        
        private string zpharmacodynamics_english_nameField;
        
        private string zspell_codeField;
        
        private string zspell_code2Field;
        
        private string zparent_pharmacodynamics_codeField;
        
        private string zsort_numberField;
        
        private string zstatusField;
        
        private string zcreate_dateField;
        
        private string zcreate_timeField;
        
        private string zmodify_dateField;
        
        private string zmodify_timeField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> Zprimary_key_value {
            get { return this.zprimary_key_valueField; }
            set { this.zprimary_key_valueField = value; }
        }
        
        public string Zdrug_property {
            get { return this.zdrug_propertyField; }
            set { this.zdrug_propertyField = value; }
        }
        
        public string Zpharmacodynamics_code {
            get { return this.zpharmacodynamics_codeField; }
            set { this.zpharmacodynamics_codeField = value; }
        }
        
        public string Zpharmacodynamics_name {
            get { return this.zpharmacodynamics_nameField; }
            set { this.zpharmacodynamics_nameField = value; }
        }
        
        public string Zpharmacodynamics_english_name {
            get { return this.zpharmacodynamics_english_nameField; }
            set { this.zpharmacodynamics_english_nameField = value; }
        }
        
        public string Zspell_code {
            get { return this.zspell_codeField; }
            set { this.zspell_codeField = value; }
        }
        
        public string Zspell_code2 {
            get { return this.zspell_code2Field; }
            set { this.zspell_code2Field = value; }
        }
        
        public string Zparent_pharmacodynamics_code {
            get { return this.zparent_pharmacodynamics_codeField; }
            set { this.zparent_pharmacodynamics_codeField = value; }
        }
        
        public string Zsort_number {
            get { return this.zsort_numberField; }
            set { this.zsort_numberField = value; }
        }
        
        public string Zstatus {
            get { return this.zstatusField; }
            set { this.zstatusField = value; }
        }
        
        public string Zcreate_date {
            get { return this.zcreate_dateField; }
            set { this.zcreate_dateField = value; }
        }
        
        public string Zcreate_time {
            get { return this.zcreate_timeField; }
            set { this.zcreate_timeField = value; }
        }
        
        public string Zmodify_date {
            get { return this.zmodify_dateField; }
            set { this.zmodify_dateField = value; }
        }
        
        public string Zmodify_time {
            get { return this.zmodify_timeField; }
            set { this.zmodify_timeField = value; }
        }
    }
}
