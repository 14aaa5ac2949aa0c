namespace Medical.Common.SelfSrvTermbService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5476")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.selfservice.example/SelfSrvTermbService")]
    public partial class Ct_drug_common_name_ltDTO {
        
        private System.Nullable<long> zprimary_key_valueField;
        
        private string zcommon_flagField;
        
        private string zcommon_name_codeField;
        
        private string zcommon_nameField;
        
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
            get {
                return this.zprimary_key_valueField;
            }
            set {
                this.zprimary_key_valueField = value;
            }
        }
        
        public string Zcommon_flag {
            get {
                return this.zcommon_flagField;
            }
            set {
                this.zcommon_flagField = value;
            }
        }
        
        public string Zcommon_name_code {
            get {
                return this.zcommon_name_codeField;
            }
            set {
                this.zcommon_name_codeField = value;
            }
        }
        
        public string Zcommon_name {
            get {
                return this.zcommon_nameField;
            }
            set {
                this.zcommon_nameField = value;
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
        
        public string Zparent_pharmacodynamics_code {
            get {
                return this.zparent_pharmacodynamics_codeField;
            }
            set {
                this.zparent_pharmacodynamics_codeField = value;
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
        
        public string Zstatus {
            get {
                return this.zstatusField;
            }
            set {
                this.zstatusField = value;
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
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.selfservice.example/SelfSrvTermbService")]
    public partial class Ct_dosage_form_ltDTO {
        
        private System.Nullable<long> zprimary_key_valueField;
        
        private string zdrug_propertyField;
        
        private string zdosage_form_codeField;
        
        private string zdosage_form_nameField;
        
        private string zdosage_form_english_nameField;
        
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
            get {
                return this.zprimary_key_valueField;
            }
            set {
                this.zprimary_key_valueField = value;
            }
        }
        
        public string Zdrug_property {
            get {
                return this.zdrug_propertyField;
            }
            set {
                this.zdrug_propertyField = value;
            }
        }
        
        public string Zdosage_form_code {
            get {
                return this.zdosage_form_codeField;
            }
            set {
                this.zdosage_form_codeField = value;
            }
        }
        
        public string Zdosage_form_name {
            get {
                return this.zdosage_form_nameField;
            }
            set {
                this.zdosage_form_nameField = value;
            }
        }
        
        public string Zdosage_form_english_name {
            get {
                return this.zdosage_form_english_nameField;
            }
            set {
                this.zdosage_form_english_nameField = value;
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
        
        public string Zsort_number {
            get {
                return this.zsort_numberField;
            }
            set {
                this.zsort_numberField = value;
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
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.selfservice.example/SelfSrvTermbService")]
    public partial class Ct_clinic_item_ltDTO {
        
        private System.Nullable<long> zprimary_key_valueField;
        
        private string zitem_idField;
        
        private string zitem_codeField;
        
        private string zparent_item_idField;
        
        private string zitem_flagField;
        
        private string zitem_nameField;
        
        private string zspell_codeField;
        
        private string zspell_code2Field;
        
        private string zunitField;
        
        private string zitem_classField;
        
        private string zitem_descriptionField;
        
        private string zitem_commentField;
        
        private string ztest_specimen_idField;
        
        private string ztest_specialty_idField;
        
        private string zout_or_inpatientField;
        
        private string zsort_numberField;
        
        private string zstatusField;
        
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
        
        public string Zitem_id {
            get {
                return this.zitem_idField;
            }
            set {
                this.zitem_idField = value;
            }
        }
        
        public string Zitem_code {
            get {
                return this.zitem_codeField;
            }
            set {
                this.zitem_codeField = value;
            }
        }
        
        public string Zparent_item_id {
            get {
                return this.zparent_item_idField;
            }
            set {
                this.zparent_item_idField = value;
            }
        }
        
        public string Zitem_flag {
            get {
                return this.zitem_flagField;
            }
            set {
                this.zitem_flagField = value;
            }
        }
        
        public string Zitem_name {
            get {
                return this.zitem_nameField;
            }
            set {
                this.zitem_nameField = value;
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
        
        public string Zunit {
            get {
                return this.zunitField;
            }
            set {
                this.zunitField = value;
            }
        }
        
        public string Zitem_class {
            get {
                return this.zitem_classField;
            }
            set {
                this.zitem_classField = value;
            }
        }
        
        public string Zitem_description {
            get {
                return this.zitem_descriptionField;
            }
            set {
                this.zitem_descriptionField = value;
            }
        }
        
        public string Zitem_comment {
            get {
                return this.zitem_commentField;
            }
            set {
                this.zitem_commentField = value;
            }
        }
        
        public string Ztest_specimen_id {
            get {
                return this.ztest_specimen_idField;
            }
            set {
                this.ztest_specimen_idField = value;
            }
        }
        
        public string Ztest_specialty_id {
            get {
                return this.ztest_specialty_idField;
            }
            set {
                this.ztest_specialty_idField = value;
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
        
        public string Zsort_number {
            get {
                return this.zsort_numberField;
            }
            set {
                this.zsort_numberField = value;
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
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.selfservice.example/SelfSrvTermbService")]
    public partial class Ct_charge_item_ltDTO {
        
        private System.Nullable<long> zprimary_key_valueField;
        
        private string zitem_idField;
        
        private string zitem_flagField;
        
        private string zitem_codeField;
        
        private string zitem_nameField;
        
        private string zspell_codeField;
        
        private string zspell_code2Field;
        
        private string zitem_intensionField;
        
        private string zexception_contentField;
        
        private string zunitField;
        
        private double zstandard_priceField;
        
        private string zcountry_codeField;
        
        private string zcollect_material_codeField;
        
        private string zadditional_flagField;
        
        private string zoutpatient_bill_idField;
        
        private string zinpatient_bill_idField;
        
        private string zfinancial_bill_idField;
        
        private string zmedical_record_idField;
        
        private string zaccounting_bill_idField;
        
        private string zstatusField;
        
        private string zexecute_dept_idField;
        
        private string zmin_degreeField;
        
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
        
        public string Zitem_id {
            get {
                return this.zitem_idField;
            }
            set {
                this.zitem_idField = value;
            }
        }
        
        public string Zitem_flag {
            get {
                return this.zitem_flagField;
            }
            set {
                this.zitem_flagField = value;
            }
        }
        
        public string Zitem_code {
            get {
                return this.zitem_codeField;
            }
            set {
                this.zitem_codeField = value;
            }
        }
        
        public string Zitem_name {
            get {
                return this.zitem_nameField;
            }
            set {
                this.zitem_nameField = value;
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
        
        public string Zitem_intension {
            get {
                return this.zitem_intensionField;
            }
            set {
                this.zitem_intensionField = value;
            }
        }
        
        public string Zexception_content {
            get {
                return this.zexception_contentField;
            }
            set {
                this.zexception_contentField = value;
            }
        }
        
        public string Zunit {
            get {
                return this.zunitField;
            }
            set {
                this.zunitField = value;
            }
        }
        
        public double Zstandard_price {
            get {
                return this.zstandard_priceField;
            }
            set {
                this.zstandard_priceField = value;
            }
        }
        
        public string Zcountry_code {
            get {
                return this.zcountry_codeField;
            }
            set {
                this.zcountry_codeField = value;
            }
        }
        
        public string Zcollect_material_code {
            get {
                return this.zcollect_material_codeField;
            }
            set {
                this.zcollect_material_codeField = value;
            }
        }
        
        public string Zadditional_flag {
            get {
                return this.zadditional_flagField;
            }
            set {
                this.zadditional_flagField = value;
            }
        }
        
        public string Zoutpatient_bill_id {
            get {
                return this.zoutpatient_bill_idField;
            }
            set {
                this.zoutpatient_bill_idField = value;
            }
        }
        
        public string Zinpatient_bill_id {
            get {
                return this.zinpatient_bill_idField;
            }
            set {
                this.zinpatient_bill_idField = value;
            }
        }
        
        public string Zfinancial_bill_id {
            get {
                return this.zfinancial_bill_idField;
            }
            set {
                this.zfinancial_bill_idField = value;
            }
        }
        
        public string Zmedical_record_id {
            get {
                return this.zmedical_record_idField;
            }
            set {
                this.zmedical_record_idField = value;
            }
        }
        
        public string Zaccounting_bill_id {
            get {
                return this.zaccounting_bill_idField;
            }
            set {
                this.zaccounting_bill_idField = value;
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
        
        public string Zexecute_dept_id {
            get {
                return this.zexecute_dept_idField;
            }
            set {
                this.zexecute_dept_idField = value;
            }
        }
        
        public string Zmin_degree {
            get {
                return this.zmin_degreeField;
            }
            set {
                this.zmin_degreeField = value;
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
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.selfservice.example/SelfSrvTermbService")]
    public partial class Ct_accounting_bill_ltDTO {
        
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
            get {
                return this.zprimary_key_valueField;
            }
            set {
                this.zprimary_key_valueField = value;
            }
        }
        
        public string Zbill_id {
            get {
                return this.zbill_idField;
            }
            set {
                this.zbill_idField = value;
            }
        }
        
        public string Zbill_code {
            get {
                return this.zbill_codeField;
            }
            set {
                this.zbill_codeField = value;
            }
        }
        
        public string Zbill_name {
            get {
                return this.zbill_nameField;
            }
            set {
                this.zbill_nameField = value;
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
        
        public string Zsort_number {
            get {
                return this.zsort_numberField;
            }
            set {
                this.zsort_numberField = value;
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
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.selfservice.example/SelfSrvTermbService")]
    public partial class Ct_drug_dict_ltDTO {
        
        private System.Nullable<long> zprimary_key_valueField;
        
        private string zdrug_idField;
        
        private string zstorage_dept_idField;
        
        private string zdrug_propertyField;
        
        private string zdrug_codeField;
        
        private string zdrug_nameField;
        
        private string zdrug_chemical_nameField;
        
        private string zspell_codeField;
        
        private string zspell_code2Field;
        
        private string zdrug_specField;
        
        private string zdoseage_unitField;
        
        private System.Nullable<double> zdoseage_quotietyField;
        
        private string zdrug_unitField;
        
        private System.Nullable<double> zpack_quotietyField;
        
        private string zpack_unitField;
        
        private string zdosage_form_codeField;
        
        private string zpharmacodynamics_codeField;
        
        private string zcommon_name_codeField;
        
        private string zpack_untuckField;
        
        private string zcalculate_modeField;
        
        private string zpack_untuck_resiField;
        
        private string zcalculate_mode_resiField;
        
        private System.Nullable<double> zpublic_priceField;
        
        private System.Nullable<double> ztrade_priceField;
        
        private System.Nullable<double> zpurchase_priceField;
        
        private System.Nullable<double> zretail_priceField;
        
        private System.Nullable<double> zincrease_rateField;
        
        private string zpublic_flagField;
        
        private string zvaluable_gradeField;
        
        private string znarcotic_gradeField;
        
        private string ztoxic_gradeField;
        
        private string zpsychopathic_gradeField;
        
        private string zantibacterial_gradeField;
        
        private System.Nullable<double> zantibacterial_ddd_valueField;
        
        private string zskin_test_flagField;
        
        private string zskin_test_codeField;
        
        private string zmake_flagField;
        
        private string zotc_flagField;
        
        private string zbasic_drugs_directoryField;
        
        private string zintravenous_admixture_flagField;
        
        private System.Nullable<double> zdefault_doseageField;
        
        private string zdefault_unitField;
        
        private string zdefault_usage_codeField;
        
        private string zdefault_frequence_codeField;
        
        private System.Nullable<double> zmax_doseageField;
        
        private System.Nullable<double> zmax_use_daysField;
        
        private string zmfr_idField;
        
        private string zsupplier_idField;
        
        private string zapproval_numberField;
        
        private string zinstructionsField;
        
        private string zcommentField;
        
        private string zoutpatient_bill_idField;
        
        private string zinpatient_bill_idField;
        
        private string zfinancial_bill_idField;
        
        private string zmedical_record_idField;
        
        private string zaccounting_bill_idField;
        
        private string znature_and_tasteField;
        
        private string zprocessing_methodField;
        
        private string zefficacyField;
        
        private string zcontent_determinationField;
        
        private string zdrug_composeField;
        
        private string ztcm_propertiesField;
        
        private string zmajor_treatmentField;
        
        private string zph_valueField;
        
        private string zstatusField;
        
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
        
        public string Zdrug_id {
            get {
                return this.zdrug_idField;
            }
            set {
                this.zdrug_idField = value;
            }
        }
        
        public string Zstorage_dept_id {
            get {
                return this.zstorage_dept_idField;
            }
            set {
                this.zstorage_dept_idField = value;
            }
        }
        
        public string Zdrug_property {
            get {
                return this.zdrug_propertyField;
            }
            set {
                this.zdrug_propertyField = value;
            }
        }
        
        public string Zdrug_code {
            get {
                return this.zdrug_codeField;
            }
            set {
                this.zdrug_codeField = value;
            }
        }
        
        public string Zdrug_name {
            get {
                return this.zdrug_nameField;
            }
            set {
                this.zdrug_nameField = value;
            }
        }
        
        public string Zdrug_chemical_name {
            get {
                return this.zdrug_chemical_nameField;
            }
            set {
                this.zdrug_chemical_nameField = value;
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
        
        public string Zdrug_spec {
            get {
                return this.zdrug_specField;
            }
            set {
                this.zdrug_specField = value;
            }
        }
        
        public string Zdoseage_unit {
            get {
                return this.zdoseage_unitField;
            }
            set {
                this.zdoseage_unitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> Zdoseage_quotiety {
            get {
                return this.zdoseage_quotietyField;
            }
            set {
                this.zdoseage_quotietyField = value;
            }
        }
        
        public string Zdrug_unit {
            get {
                return this.zdrug_unitField;
            }
            set {
                this.zdrug_unitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> Zpack_quotiety {
            get {
                return this.zpack_quotietyField;
            }
            set {
                this.zpack_quotietyField = value;
            }
        }
        
        public string Zpack_unit {
            get {
                return this.zpack_unitField;
            }
            set {
                this.zpack_unitField = value;
            }
        }
        
        public string Zdosage_form_code {
            get {
                return this.zdosage_form_codeField;
            }
            set {
                this.zdosage_form_codeField = value;
            }
        }
        
        public string Zpharmacodynamics_code {
            get {
                return this.zpharmacodynamics_codeField;
            }
            set {
                this.zpharmacodynamics_codeField = value;
            }
        }
        
        public string Zcommon_name_code {
            get {
                return this.zcommon_name_codeField;
            }
            set {
                this.zcommon_name_codeField = value;
            }
        }
        
        public string Zpack_untuck {
            get {
                return this.zpack_untuckField;
            }
            set {
                this.zpack_untuckField = value;
            }
        }
        
        public string Zcalculate_mode {
            get {
                return this.zcalculate_modeField;
            }
            set {
                this.zcalculate_modeField = value;
            }
        }
        
        public string Zpack_untuck_resi {
            get {
                return this.zpack_untuck_resiField;
            }
            set {
                this.zpack_untuck_resiField = value;
            }
        }
        
        public string Zcalculate_mode_resi {
            get {
                return this.zcalculate_mode_resiField;
            }
            set {
                this.zcalculate_mode_resiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> Zpublic_price {
            get {
                return this.zpublic_priceField;
            }
            set {
                this.zpublic_priceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> Ztrade_price {
            get {
                return this.ztrade_priceField;
            }
            set {
                this.ztrade_priceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> Zpurchase_price {
            get {
                return this.zpurchase_priceField;
            }
            set {
                this.zpurchase_priceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> Zretail_price {
            get {
                return this.zretail_priceField;
            }
            set {
                this.zretail_priceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> Zincrease_rate {
            get {
                return this.zincrease_rateField;
            }
            set {
                this.zincrease_rateField = value;
            }
        }
        
        public string Zpublic_flag {
            get {
                return this.zpublic_flagField;
            }
            set {
                this.zpublic_flagField = value;
            }
        }
        
        public string Zvaluable_grade {
            get {
                return this.zvaluable_gradeField;
            }
            set {
                this.zvaluable_gradeField = value;
            }
        }
        
        public string Znarcotic_grade {
            get {
                return this.znarcotic_gradeField;
            }
            set {
                this.znarcotic_gradeField = value;
            }
        }
        
        public string Ztoxic_grade {
            get {
                return this.ztoxic_gradeField;
            }
            set {
                this.ztoxic_gradeField = value;
            }
        }
        
        public string Zpsychopathic_grade {
            get {
                return this.zpsychopathic_gradeField;
            }
            set {
                this.zpsychopathic_gradeField = value;
            }
        }
        
        public string Zantibacterial_grade {
            get {
                return this.zantibacterial_gradeField;
            }
            set {
                this.zantibacterial_gradeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> Zantibacterial_ddd_value {
            get {
                return this.zantibacterial_ddd_valueField;
            }
            set {
                this.zantibacterial_ddd_valueField = value;
            }
        }
        
        public string Zskin_test_flag {
            get {
                return this.zskin_test_flagField;
            }
            set {
                this.zskin_test_flagField = value;
            }
        }
        
        public string Zskin_test_code {
            get {
                return this.zskin_test_codeField;
            }
            set {
                this.zskin_test_codeField = value;
            }
        }
        
        public string Zmake_flag {
            get {
                return this.zmake_flagField;
            }
            set {
                this.zmake_flagField = value;
            }
        }
        
        public string Zotc_flag {
            get {
                return this.zotc_flagField;
            }
            set {
                this.zotc_flagField = value;
            }
        }
        
        public string Zbasic_drugs_directory {
            get {
                return this.zbasic_drugs_directoryField;
            }
            set {
                this.zbasic_drugs_directoryField = value;
            }
        }
        
        public string Zintravenous_admixture_flag {
            get {
                return this.zintravenous_admixture_flagField;
            }
            set {
                this.zintravenous_admixture_flagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> Zdefault_doseage {
            get {
                return this.zdefault_doseageField;
            }
            set {
                this.zdefault_doseageField = value;
            }
        }
        
        public string Zdefault_unit {
            get {
                return this.zdefault_unitField;
            }
            set {
                this.zdefault_unitField = value;
            }
        }
        
        public string Zdefault_usage_code {
            get {
                return this.zdefault_usage_codeField;
            }
            set {
                this.zdefault_usage_codeField = value;
            }
        }
        
        public string Zdefault_frequence_code {
            get {
                return this.zdefault_frequence_codeField;
            }
            set {
                this.zdefault_frequence_codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> Zmax_doseage {
            get {
                return this.zmax_doseageField;
            }
            set {
                this.zmax_doseageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> Zmax_use_days {
            get {
                return this.zmax_use_daysField;
            }
            set {
                this.zmax_use_daysField = value;
            }
        }
        
        public string Zmfr_id {
            get {
                return this.zmfr_idField;
            }
            set {
                this.zmfr_idField = value;
            }
        }
        
        public string Zsupplier_id {
            get {
                return this.zsupplier_idField;
            }
            set {
                this.zsupplier_idField = value;
            }
        }
        
        public string Zapproval_number {
            get {
                return this.zapproval_numberField;
            }
            set {
                this.zapproval_numberField = value;
            }
        }
        
        public string Zinstructions {
            get {
                return this.zinstructionsField;
            }
            set {
                this.zinstructionsField = value;
            }
        }
        
        public string Zcomment {
            get {
                return this.zcommentField;
            }
            set {
                this.zcommentField = value;
            }
        }
        
        public string Zoutpatient_bill_id {
            get {
                return this.zoutpatient_bill_idField;
            }
            set {
                this.zoutpatient_bill_idField = value;
            }
        }
        
        public string Zinpatient_bill_id {
            get {
                return this.zinpatient_bill_idField;
            }
            set {
                this.zinpatient_bill_idField = value;
            }
        }
        
        public string Zfinancial_bill_id {
            get {
                return this.zfinancial_bill_idField;
            }
            set {
                this.zfinancial_bill_idField = value;
            }
        }
        
        public string Zmedical_record_id {
            get {
                return this.zmedical_record_idField;
            }
            set {
                this.zmedical_record_idField = value;
            }
        }
        
        public string Zaccounting_bill_id {
            get {
                return this.zaccounting_bill_idField;
            }
            set {
                this.zaccounting_bill_idField = value;
            }
        }
        
        public string Znature_and_taste {
            get {
                return this.znature_and_tasteField;
            }
            set {
                this.znature_and_tasteField = value;
            }
        }
        
        public string Zprocessing_method {
            get {
                return this.zprocessing_methodField;
            }
            set {
                this.zprocessing_methodField = value;
            }
        }
        
        public string Zefficacy {
            get {
                return this.zefficacyField;
            }
            set {
                this.zefficacyField = value;
            }
        }
        
        public string Zcontent_determination {
            get {
                return this.zcontent_determinationField;
            }
            set {
                this.zcontent_determinationField = value;
            }
        }
        
        public string Zdrug_compose {
            get {
                return this.zdrug_composeField;
            }
            set {
                this.zdrug_composeField = value;
            }
        }
        
        public string Ztcm_properties {
            get {
                return this.ztcm_propertiesField;
            }
            set {
                this.ztcm_propertiesField = value;
            }
        }
        
        public string Zmajor_treatment {
            get {
                return this.zmajor_treatmentField;
            }
            set {
                this.zmajor_treatmentField = value;
            }
        }
        
        public string Zph_value {
            get {
                return this.zph_valueField;
            }
            set {
                this.zph_valueField = value;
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
}
