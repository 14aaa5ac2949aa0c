using System;
using System.Xml;
using System.Web.Services;


namespace Medical.Common.SelfSrvTermbService
{
    /// <summary>
    /// 诊断
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5476")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.termservice.example/SelfSrvTermbService")]
    public class Ct_diagnosis_ltDTO
    {
        private System.Nullable<long> zprimary_key_valueField;
        private string zdiagnosis_idField;
        private string zdiagnosis_codeField;
        private string zdiagnosis_assist_codeField;
        private string zdiagnosis_nameField;
        private string zdiagnosis_classField;
        private string zspell_codeField;
        private string zspell_code2Field;
        private string zinfection_flagField;
        private string zchronic_flagField;
        private string zstatusField;
        private string zsort_numberField;
        private string zcreate_dateField;
        private string zcreate_timeField;
        private string zmodify_dateField;
        private string zmodify_timeField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<long> Zprimary_key_value
        {
            get
            {
                return this.zprimary_key_valueField;
            }
            set
            {
                this.zprimary_key_valueField = value;
            }
        }

        public string Zdiagnosis_id
        {
            get
            {
                return this.zdiagnosis_idField;
            }
            set
            {
                this.zdiagnosis_idField = value;
            }
        }

        public string Zdiagnosis_code
        {
            get
            {
                return this.zdiagnosis_codeField;
            }
            set
            {
                this.zdiagnosis_codeField = value;
            }
        }

        public string Zdiagnosis_assist_code
        {
            get
            {
                return this.zdiagnosis_assist_codeField;
            }
            set
            {
                this.zdiagnosis_assist_codeField = value;
            }
        }

        public string Zdiagnosis_name
        {
            get
            {
                return this.zdiagnosis_nameField;
            }
            set
            {
                this.zdiagnosis_nameField = value;
            }
        }

        public string Zdiagnosis_class
        {
            get
            {
                return this.zdiagnosis_classField;
            }
            set
            {
                this.zdiagnosis_classField = value;
            }
        }

        public string Zspell_code
        {
            get
            {
                return this.zspell_codeField;
            }
            set
            {
                this.zspell_codeField = value;
            }
        }

        public string Zspell_code2
        {
            get
            {
                return this.zspell_code2Field;
            }
            set
            {
                this.zspell_code2Field = value;
            }
        }

        public string Zinfection_flag
        {
            get
            {
                return this.zinfection_flagField;
            }
            set
            {
                this.zinfection_flagField = value;
            }
        }

        public string Zchronic_flag
        {
            get
            {
                return this.zchronic_flagField;
            }
            set
            {
                this.zchronic_flagField = value;
            }
        }

        public string Zstatus
        {
            get
            {
                return this.zstatusField;
            }
            set
            {
                this.zstatusField = value;
            }
        }

        public string Zsort_number
        {
            get
            {
                return this.zsort_numberField;
            }
            set
            {
                this.zsort_numberField = value;
            }
        }

        public string Zcreate_date
        {
            get
            {
                return this.zcreate_dateField;
            }
            set
            {
                this.zcreate_dateField = value;
            }
        }

        public string Zcreate_time
        {
            get
            {
                return this.zcreate_timeField;
            }
            set
            {
                this.zcreate_timeField = value;
            }
        }

        public string Zmodify_date
        {
            get
            {
                return this.zmodify_dateField;
            }
            set
            {
                this.zmodify_dateField = value;
            }
        }

        public string Zmodify_time
        {
            get
            {
                return this.zmodify_timeField;
            }
            set
            {
                this.zmodify_timeField = value;
            }
        }
    }





    /// <summary>
    /// 中药用药证候
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5476")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.termservice.example/SelfSrvTermbService")]
    public class Ct_chinese_medicine_symptom_ltDTO
    {
        private System.Nullable<long> zprimary_key_valueField;
        private string zsymptom_idField;
        private string zsymptom_codeField;
        private string zsymptom_nameField;
        private string zsymptom_class_nameField;
        private string zspell_codeField;
        private string zspell_code2Field;
        private string zstatusField;
        private string zsort_numberField;
        private string zcreate_dateField;
        private string zcreate_timeField;
        private string zmodify_dateField;
        private string zmodify_timeField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<long> Zprimary_key_value
        {
            get
            {
                return this.zprimary_key_valueField;
            }
            set
            {
                this.zprimary_key_valueField = value;
            }
        }

        public string Zsymptom_id
        {
            get
            {
                return this.zsymptom_idField;
            }
            set
            {
                this.zsymptom_idField = value;
            }
        }

        public string Zsymptom_code
        {
            get
            {
                return this.zsymptom_codeField;
            }
            set
            {
                this.zsymptom_codeField = value;
            }
        }

        public string Zsymptom_name
        {
            get
            {
                return this.zsymptom_nameField;
            }
            set
            {
                this.zsymptom_nameField = value;
            }
        }

        public string Zsymptom_class_name
        {
            get
            {
                return this.zsymptom_class_nameField;
            }
            set
            {
                this.zsymptom_class_nameField = value;
            }
        }

        public string Zspell_code
        {
            get
            {
                return this.zspell_codeField;
            }
            set
            {
                this.zspell_codeField = value;
            }
        }

        public string Zspell_code2
        {
            get
            {
                return this.zspell_code2Field;
            }
            set
            {
                this.zspell_code2Field = value;
            }
        }

        public string Zstatus
        {
            get
            {
                return this.zstatusField;
            }
            set
            {
                this.zstatusField = value;
            }
        }

        public string Zsort_number
        {
            get
            {
                return this.zsort_numberField;
            }
            set
            {
                this.zsort_numberField = value;
            }
        }

        public string Zcreate_date
        {
            get
            {
                return this.zcreate_dateField;
            }
            set
            {
                this.zcreate_dateField = value;
            }
        }

        public string Zcreate_time
        {
            get
            {
                return this.zcreate_timeField;
            }
            set
            {
                this.zcreate_timeField = value;
            }
        }

        public string Zmodify_date
        {
            get
            {
                return this.zmodify_dateField;
            }
            set
            {
                this.zmodify_dateField = value;
            }
        }

        public string Zmodify_time
        {
            get
            {
                return this.zmodify_timeField;
            }
            set
            {
                this.zmodify_timeField = value;
            }
        }
    }









    /// <summary>
    /// 中药用药疾病
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5476")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.termservice.example/SelfSrvTermbService")]
    public class Ct_chinese_medicine_disease_ltDTO
    {
        private System.Nullable<long> zprimary_key_valueField;
        private string zdisease_idField;
        private string zdisease_codeField;
        private string zdisease_nameField;
        private string zdisease_class_nameField;
        private string zspell_codeField;
        private string zspell_code2Field;
        private string zstatusField;
        private string zsort_numberField;
        private string zcreate_dateField;
        private string zcreate_timeField;
        private string zmodify_dateField;
        private string zmodify_timeField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<long> Zprimary_key_value
        {
            get
            {
                return this.zprimary_key_valueField;
            }
            set
            {
                this.zprimary_key_valueField = value;
            }
        }

        public string Zdisease_id
        {
            get
            {
                return this.zdisease_idField;
            }
            set
            {
                this.zdisease_idField = value;
            }
        }

        public string Zdisease_code
        {
            get
            {
                return this.zdisease_codeField;
            }
            set
            {
                this.zdisease_codeField = value;
            }
        }

        public string Zdisease_name
        {
            get
            {
                return this.zdisease_nameField;
            }
            set
            {
                this.zdisease_nameField = value;
            }
        }

        public string Zdisease_class_name
        {
            get
            {
                return this.zdisease_class_nameField;
            }
            set
            {
                this.zdisease_class_nameField = value;
            }
        }

        public string Zspell_code
        {
            get
            {
                return this.zspell_codeField;
            }
            set
            {
                this.zspell_codeField = value;
            }
        }

        public string Zspell_code2
        {
            get
            {
                return this.zspell_code2Field;
            }
            set
            {
                this.zspell_code2Field = value;
            }
        }

        public string Zstatus
        {
            get
            {
                return this.zstatusField;
            }
            set
            {
                this.zstatusField = value;
            }
        }

        public string Zsort_number
        {
            get
            {
                return this.zsort_numberField;
            }
            set
            {
                this.zsort_numberField = value;
            }
        }

        public string Zcreate_date
        {
            get
            {
                return this.zcreate_dateField;
            }
            set
            {
                this.zcreate_dateField = value;
            }
        }

        public string Zcreate_time
        {
            get
            {
                return this.zcreate_timeField;
            }
            set
            {
                this.zcreate_timeField = value;
            }
        }

        public string Zmodify_date
        {
            get
            {
                return this.zmodify_dateField;
            }
            set
            {
                this.zmodify_dateField = value;
            }
        }

        public string Zmodify_time
        {
            get
            {
                return this.zmodify_timeField;
            }
            set
            {
                this.zmodify_timeField = value;
            }
        }
    }





    /// <summary>
    /// 用法
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5476")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.termservice.example/SelfSrvTermbService")]
    public class Ct_route_of_administration_udDTO
    {


        private System.Nullable<long> zprimary_key_valueField;

        private string zusage_codeField;

        private string usage_nameField;

        private string usage_descriptionField;

        private string usage_commentField;

        private string zspell_codeField;

        private string zspell_code2Field;

        private string zusage_flagField;

        private string zusage_classField;

        private string zout_or_inpatientField;

        private string zstatusField;

        private string zsort_numberField;

        private string zcreate_dateField;

        private string zcreate_timeField;

        private string zmodify_dateField;

        private string zmodify_timeField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<long> Zprimary_key_value
        {
            get
            {
                return this.zprimary_key_valueField;
            }
            set
            {
                this.zprimary_key_valueField = value;
            }
        }

        public string Zusage_code
        {
            get
            {
                return this.zusage_codeField;
            }
            set
            {
                this.zusage_codeField = value;
            }
        }

        public string Usage_name
        {
            get
            {
                return this.usage_nameField;
            }
            set
            {
                this.usage_nameField = value;
            }
        }

        public string Usage_description
        {
            get
            {
                return this.usage_descriptionField;
            }
            set
            {
                this.usage_descriptionField = value;
            }
        }

        public string Usage_comment
        {
            get
            {
                return this.usage_commentField;
            }
            set
            {
                this.usage_commentField = value;
            }
        }

        public string Zspell_code
        {
            get
            {
                return this.zspell_codeField;
            }
            set
            {
                this.zspell_codeField = value;
            }
        }

        public string Zspell_code2
        {
            get
            {
                return this.zspell_code2Field;
            }
            set
            {
                this.zspell_code2Field = value;
            }
        }

        public string Zusage_flag
        {
            get
            {
                return this.zusage_flagField;
            }
            set
            {
                this.zusage_flagField = value;
            }
        }

        public string Zusage_class
        {
            get
            {
                return this.zusage_classField;
            }
            set
            {
                this.zusage_classField = value;
            }
        }

        public string Zout_or_inpatient
        {
            get
            {
                return this.zout_or_inpatientField;
            }
            set
            {
                this.zout_or_inpatientField = value;
            }
        }

        public string Zstatus
        {
            get
            {
                return this.zstatusField;
            }
            set
            {
                this.zstatusField = value;
            }
        }

        public string Zsort_number
        {
            get
            {
                return this.zsort_numberField;
            }
            set
            {
                this.zsort_numberField = value;
            }
        }

        public string Zcreate_date
        {
            get
            {
                return this.zcreate_dateField;
            }
            set
            {
                this.zcreate_dateField = value;
            }
        }

        public string Zcreate_time
        {
            get
            {
                return this.zcreate_timeField;
            }
            set
            {
                this.zcreate_timeField = value;
            }
        }

        public string Zmodify_date
        {
            get
            {
                return this.zmodify_dateField;
            }
            set
            {
                this.zmodify_dateField = value;
            }
        }

        public string Zmodify_time
        {
            get
            {
                return this.zmodify_timeField;
            }
            set
            {
                this.zmodify_timeField = value;
            }
        }
    }


    /// <summary>
    /// 厂商
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5476")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.termservice.example/SelfSrvTermbService")]
    public class Ct_manufacturers_etDTO
    {

        private System.Nullable<long> zprimary_key_valueField;

        private string zmfr_idField;

        private string mfr_codeField;

        private string mfr_nameField;

        private string mfr_commentField;

        private string zspell_codeField;

        private string zspell_code2Field;

        private string zmfr_flagField;

        private string zstatusField;

        private string zcreate_dateField;

        private string zcreate_timeField;

        private string zmodify_dateField;

        private string zmodify_timeField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<long> Zprimary_key_value
        {
            get
            {
                return this.zprimary_key_valueField;
            }
            set
            {
                this.zprimary_key_valueField = value;
            }
        }

        public string Zmfr_id
        {
            get
            {
                return this.zmfr_idField;
            }
            set
            {
                this.zmfr_idField = value;
            }
        }

        public string Mfr_code
        {
            get
            {
                return this.mfr_codeField;
            }
            set
            {
                this.mfr_codeField = value;
            }
        }

        public string Mfr_name
        {
            get
            {
                return this.mfr_nameField;
            }
            set
            {
                this.mfr_nameField = value;
            }
        }

        public string Mfr_comment
        {
            get
            {
                return this.mfr_commentField;
            }
            set
            {
                this.mfr_commentField = value;
            }
        }

        public string Zspell_code
        {
            get
            {
                return this.zspell_codeField;
            }
            set
            {
                this.zspell_codeField = value;
            }
        }

        public string Zspell_code2
        {
            get
            {
                return this.zspell_code2Field;
            }
            set
            {
                this.zspell_code2Field = value;
            }
        }

        public string Zmfr_flag
        {
            get
            {
                return this.zmfr_flagField;
            }
            set
            {
                this.zmfr_flagField = value;
            }
        }

        public string Zstatus
        {
            get
            {
                return this.zstatusField;
            }
            set
            {
                this.zstatusField = value;
            }
        }

        public string Zcreate_date
        {
            get
            {
                return this.zcreate_dateField;
            }
            set
            {
                this.zcreate_dateField = value;
            }
        }

        public string Zcreate_time
        {
            get
            {
                return this.zcreate_timeField;
            }
            set
            {
                this.zcreate_timeField = value;
            }
        }

        public string Zmodify_date
        {
            get
            {
                return this.zmodify_dateField;
            }
            set
            {
                this.zmodify_dateField = value;
            }
        }

        public string Zmodify_time
        {
            get
            {
                return this.zmodify_timeField;
            }
            set
            {
                this.zmodify_timeField = value;
            }
        }
    }



    /// <summary>
    /// 人员
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5476")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.termservice.example/SelfSrvTermbService")]
    public class Pm_staff_htDTO
    {

        private System.Nullable<long> primary_key_valueField;

        private string staff_idField;

        private string zstaff_codeField;

        private string staff_nameField;

        private string zspell_codeField;

        private string zspell_code2Field;

        private string staff_typeField;

        private string sexField;

        private string date_of_birthField;

        private string active_statusField;

        private string dept_idField;

        private string zvaluable_drug_gradeField;

        private string znarcotic_drug_gradeField;

        private string ztoxic_drug_gradeField;

        private string zpsychopathic_drug_gradeField;

        private string zantibacterial_drug_gradeField;

        private string zpractice_certificate_numberField;

        private string zpersonal_id_numberField;

        private string raceField;

        private string citizenshipField;

        private string marital_statusField;

        private string job_titleField;

        private string job_classField;

        private string hospital_serviceField;

        private string phoneField;

        private string addressField;

        private string email_addressField;

        private string institution_activation_dateField;

        private string institution_inactivation_dateField;

        private string inactive_reason_codeField;

        private string backup_person_idField;

        private string method_of_contactField;

        private string employment_status_codeField;

        private string additional_insuredField;

        private string driver_license_numberField;

        private string copy_auto_insuredField;

        private string auto_ins_expiresField;

        private string date_last_dmvField;

        private string date_next_dmvField;

        private string ethnic_groupField;

        private string re_activation_indicatorField;

        private string date_of_deathField;

        private string death_indicatorField;

        private string institution_relation_typeField;

        private string institution_relation_periodField;

        private string expected_return_dateField;

        private string cost_center_codeField;

        private string generic_classificationField;

        private string generic_resource_typeField;

        private string religionField;

        private string signatureField;

        private string zcreate_dateField;

        private string zcreate_timeField;

        private string zmodify_dateField;

        private string zmodify_timeField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<long> Primary_key_value
        {
            get
            {
                return this.primary_key_valueField;
            }
            set
            {
                this.primary_key_valueField = value;
            }
        }

        public string Staff_id
        {
            get
            {
                return this.staff_idField;
            }
            set
            {
                this.staff_idField = value;
            }
        }

        public string Zstaff_code
        {
            get
            {
                return this.zstaff_codeField;
            }
            set
            {
                this.zstaff_codeField = value;
            }
        }

        public string Staff_name
        {
            get
            {
                return this.staff_nameField;
            }
            set
            {
                this.staff_nameField = value;
            }
        }

        public string Zspell_code
        {
            get
            {
                return this.zspell_codeField;
            }
            set
            {
                this.zspell_codeField = value;
            }
        }

        public string Zspell_code2
        {
            get
            {
                return this.zspell_code2Field;
            }
            set
            {
                this.zspell_code2Field = value;
            }
        }

        public string Staff_type
        {
            get
            {
                return this.staff_typeField;
            }
            set
            {
                this.staff_typeField = value;
            }
        }

        public string Sex
        {
            get
            {
                return this.sexField;
            }
            set
            {
                this.sexField = value;
            }
        }

        public string Date_of_birth
        {
            get
            {
                return this.date_of_birthField;
            }
            set
            {
                this.date_of_birthField = value;
            }
        }

        public string Active_status
        {
            get
            {
                return this.active_statusField;
            }
            set
            {
                this.active_statusField = value;
            }
        }

        public string Dept_id
        {
            get
            {
                return this.dept_idField;
            }
            set
            {
                this.dept_idField = value;
            }
        }

        public string Zvaluable_drug_grade
        {
            get
            {
                return this.zvaluable_drug_gradeField;
            }
            set
            {
                this.zvaluable_drug_gradeField = value;
            }
        }

        public string Znarcotic_drug_grade
        {
            get
            {
                return this.znarcotic_drug_gradeField;
            }
            set
            {
                this.znarcotic_drug_gradeField = value;
            }
        }

        public string Ztoxic_drug_grade
        {
            get
            {
                return this.ztoxic_drug_gradeField;
            }
            set
            {
                this.ztoxic_drug_gradeField = value;
            }
        }

        public string Zpsychopathic_drug_grade
        {
            get
            {
                return this.zpsychopathic_drug_gradeField;
            }
            set
            {
                this.zpsychopathic_drug_gradeField = value;
            }
        }

        public string Zantibacterial_drug_grade
        {
            get
            {
                return this.zantibacterial_drug_gradeField;
            }
            set
            {
                this.zantibacterial_drug_gradeField = value;
            }
        }

        public string Zpractice_certificate_number
        {
            get
            {
                return this.zpractice_certificate_numberField;
            }
            set
            {
                this.zpractice_certificate_numberField = value;
            }
        }

        public string Zpersonal_id_number
        {
            get
            {
                return this.zpersonal_id_numberField;
            }
            set
            {
                this.zpersonal_id_numberField = value;
            }
        }

        public string Race
        {
            get
            {
                return this.raceField;
            }
            set
            {
                this.raceField = value;
            }
        }

        public string Citizenship
        {
            get
            {
                return this.citizenshipField;
            }
            set
            {
                this.citizenshipField = value;
            }
        }

        public string Marital_status
        {
            get
            {
                return this.marital_statusField;
            }
            set
            {
                this.marital_statusField = value;
            }
        }

        public string Job_title
        {
            get
            {
                return this.job_titleField;
            }
            set
            {
                this.job_titleField = value;
            }
        }

        public string Job_class
        {
            get
            {
                return this.job_classField;
            }
            set
            {
                this.job_classField = value;
            }
        }

        public string Hospital_service
        {
            get
            {
                return this.hospital_serviceField;
            }
            set
            {
                this.hospital_serviceField = value;
            }
        }

        public string Phone
        {
            get
            {
                return this.phoneField;
            }
            set
            {
                this.phoneField = value;
            }
        }

        public string Address
        {
            get
            {
                return this.addressField;
            }
            set
            {
                this.addressField = value;
            }
        }

        public string Email_address
        {
            get
            {
                return this.email_addressField;
            }
            set
            {
                this.email_addressField = value;
            }
        }

        public string Institution_activation_date
        {
            get
            {
                return this.institution_activation_dateField;
            }
            set
            {
                this.institution_activation_dateField = value;
            }
        }

        public string Institution_inactivation_date
        {
            get
            {
                return this.institution_inactivation_dateField;
            }
            set
            {
                this.institution_inactivation_dateField = value;
            }
        }

        public string Inactive_reason_code
        {
            get
            {
                return this.inactive_reason_codeField;
            }
            set
            {
                this.inactive_reason_codeField = value;
            }
        }

        public string Backup_person_id
        {
            get
            {
                return this.backup_person_idField;
            }
            set
            {
                this.backup_person_idField = value;
            }
        }

        public string Method_of_contact
        {
            get
            {
                return this.method_of_contactField;
            }
            set
            {
                this.method_of_contactField = value;
            }
        }

        public string Employment_status_code
        {
            get
            {
                return this.employment_status_codeField;
            }
            set
            {
                this.employment_status_codeField = value;
            }
        }

        public string Additional_insured
        {
            get
            {
                return this.additional_insuredField;
            }
            set
            {
                this.additional_insuredField = value;
            }
        }

        public string Driver_license_number
        {
            get
            {
                return this.driver_license_numberField;
            }
            set
            {
                this.driver_license_numberField = value;
            }
        }

        public string Copy_auto_insured
        {
            get
            {
                return this.copy_auto_insuredField;
            }
            set
            {
                this.copy_auto_insuredField = value;
            }
        }

        public string Auto_ins_expires
        {
            get
            {
                return this.auto_ins_expiresField;
            }
            set
            {
                this.auto_ins_expiresField = value;
            }
        }

        public string Date_last_dmv
        {
            get
            {
                return this.date_last_dmvField;
            }
            set
            {
                this.date_last_dmvField = value;
            }
        }

        public string Date_next_dmv
        {
            get
            {
                return this.date_next_dmvField;
            }
            set
            {
                this.date_next_dmvField = value;
            }
        }

        public string Ethnic_group
        {
            get
            {
                return this.ethnic_groupField;
            }
            set
            {
                this.ethnic_groupField = value;
            }
        }

        public string Re_activation_indicator
        {
            get
            {
                return this.re_activation_indicatorField;
            }
            set
            {
                this.re_activation_indicatorField = value;
            }
        }

        public string Date_of_death
        {
            get
            {
                return this.date_of_deathField;
            }
            set
            {
                this.date_of_deathField = value;
            }
        }

        public string Death_indicator
        {
            get
            {
                return this.death_indicatorField;
            }
            set
            {
                this.death_indicatorField = value;
            }
        }

        public string Institution_relation_type
        {
            get
            {
                return this.institution_relation_typeField;
            }
            set
            {
                this.institution_relation_typeField = value;
            }
        }

        public string Institution_relation_period
        {
            get
            {
                return this.institution_relation_periodField;
            }
            set
            {
                this.institution_relation_periodField = value;
            }
        }

        public string Expected_return_date
        {
            get
            {
                return this.expected_return_dateField;
            }
            set
            {
                this.expected_return_dateField = value;
            }
        }

        public string Cost_center_code
        {
            get
            {
                return this.cost_center_codeField;
            }
            set
            {
                this.cost_center_codeField = value;
            }
        }

        public string Generic_classification
        {
            get
            {
                return this.generic_classificationField;
            }
            set
            {
                this.generic_classificationField = value;
            }
        }

        public string Generic_resource_type
        {
            get
            {
                return this.generic_resource_typeField;
            }
            set
            {
                this.generic_resource_typeField = value;
            }
        }

        public string Religion
        {
            get
            {
                return this.religionField;
            }
            set
            {
                this.religionField = value;
            }
        }

        public string Signature
        {
            get
            {
                return this.signatureField;
            }
            set
            {
                this.signatureField = value;
            }
        }

        public string Zcreate_date
        {
            get
            {
                return this.zcreate_dateField;
            }
            set
            {
                this.zcreate_dateField = value;
            }
        }

        public string Zcreate_time
        {
            get
            {
                return this.zcreate_timeField;
            }
            set
            {
                this.zcreate_timeField = value;
            }
        }

        public string Zmodify_date
        {
            get
            {
                return this.zmodify_dateField;
            }
            set
            {
                this.zmodify_dateField = value;
            }
        }

        public string Zmodify_time
        {
            get
            {
                return this.zmodify_timeField;
            }
            set
            {
                this.zmodify_timeField = value;
            }
        }
    }


    /// <summary>
    /// 科室
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5476")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.termservice.example/SelfSrvTermbService")]
    public class Pm_department_udDTO
    {

        private System.Nullable<long> zprimary_key_valueField;

        private string zdept_idField;

        private string zdept_codeField;

        private string dept_nameField;

        private string zdept_flagField;

        private string zparent_dept_idField;

        private string zspell_codeField;

        private string zspell_code2Field;

        private string zdept_propertyField;

        private string dept_descriptionField;

        private string dept_commentField;

        private System.Nullable<long> zreal_bed_amountField;

        private System.Nullable<long> zopen_bed_amountField;

        private string zoutpatient_dept_idField;

        private string zresident_dept_idField;

        private string zhospital_nameField;

        private string zstatusField;

        private string zsort_numberField;

        private string zcreate_dateField;

        private string zcreate_timeField;

        private string zmodify_dateField;

        private string zmodify_timeField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<long> Zprimary_key_value
        {
            get
            {
                return this.zprimary_key_valueField;
            }
            set
            {
                this.zprimary_key_valueField = value;
            }
        }

        public string Zdept_id
        {
            get
            {
                return this.zdept_idField;
            }
            set
            {
                this.zdept_idField = value;
            }
        }

        public string Zdept_code
        {
            get
            {
                return this.zdept_codeField;
            }
            set
            {
                this.zdept_codeField = value;
            }
        }

        public string Dept_name
        {
            get
            {
                return this.dept_nameField;
            }
            set
            {
                this.dept_nameField = value;
            }
        }

        public string Zdept_flag
        {
            get
            {
                return this.zdept_flagField;
            }
            set
            {
                this.zdept_flagField = value;
            }
        }

        public string Zparent_dept_id
        {
            get
            {
                return this.zparent_dept_idField;
            }
            set
            {
                this.zparent_dept_idField = value;
            }
        }

        public string Zspell_code
        {
            get
            {
                return this.zspell_codeField;
            }
            set
            {
                this.zspell_codeField = value;
            }
        }

        public string Zspell_code2
        {
            get
            {
                return this.zspell_code2Field;
            }
            set
            {
                this.zspell_code2Field = value;
            }
        }

        public string Zdept_property
        {
            get
            {
                return this.zdept_propertyField;
            }
            set
            {
                this.zdept_propertyField = value;
            }
        }

        public string Dept_description
        {
            get
            {
                return this.dept_descriptionField;
            }
            set
            {
                this.dept_descriptionField = value;
            }
        }

        public string Dept_comment
        {
            get
            {
                return this.dept_commentField;
            }
            set
            {
                this.dept_commentField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<long> Zreal_bed_amount
        {
            get
            {
                return this.zreal_bed_amountField;
            }
            set
            {
                this.zreal_bed_amountField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<long> Zopen_bed_amount
        {
            get
            {
                return this.zopen_bed_amountField;
            }
            set
            {
                this.zopen_bed_amountField = value;
            }
        }

        public string Zoutpatient_dept_id
        {
            get
            {
                return this.zoutpatient_dept_idField;
            }
            set
            {
                this.zoutpatient_dept_idField = value;
            }
        }

        public string Zresident_dept_id
        {
            get
            {
                return this.zresident_dept_idField;
            }
            set
            {
                this.zresident_dept_idField = value;
            }
        }

        public string Zhospital_name
        {
            get
            {
                return this.zhospital_nameField;
            }
            set
            {
                this.zhospital_nameField = value;
            }
        }

        public string Zstatus
        {
            get
            {
                return this.zstatusField;
            }
            set
            {
                this.zstatusField = value;
            }
        }

        public string Zsort_number
        {
            get
            {
                return this.zsort_numberField;
            }
            set
            {
                this.zsort_numberField = value;
            }
        }

        public string Zcreate_date
        {
            get
            {
                return this.zcreate_dateField;
            }
            set
            {
                this.zcreate_dateField = value;
            }
        }

        public string Zcreate_time
        {
            get
            {
                return this.zcreate_timeField;
            }
            set
            {
                this.zcreate_timeField = value;
            }
        }

        public string Zmodify_date
        {
            get
            {
                return this.zmodify_dateField;
            }
            set
            {
                this.zmodify_dateField = value;
            }
        }

        public string Zmodify_time
        {
            get
            {
                return this.zmodify_timeField;
            }
            set
            {
                this.zmodify_timeField = value;
            }
        }
    }
}
