namespace Medical.Common.SelfSrvTermbService {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Web.Services;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5483")]
    public delegate void CISServiceCompletedEventHandler(object sender, CISServiceCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5483")]
    public delegate void ConvertMessageFormatCompletedEventHandler(object sender, ConvertMessageFormatCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5483")]
    public delegate void DeleteCt_accounting_bill_ltCompletedEventHandler(object sender, DeleteCt_accounting_bill_ltCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5483")]
    public delegate void DeleteCt_charge_item_ltCompletedEventHandler(object sender, DeleteCt_charge_item_ltCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5483")]
    public delegate void DeleteCt_chinese_medicine_disease_ltCompletedEventHandler(object sender, DeleteCt_chinese_medicine_disease_ltCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5483")]
    public delegate void DeleteCt_chinese_medicine_symptom_ltCompletedEventHandler(object sender, DeleteCt_chinese_medicine_symptom_ltCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5483")]
    public delegate void DeleteCt_clinic_item_compose_ltCompletedEventHandler(object sender, DeleteCt_clinic_item_compose_ltCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5483")]
    public delegate void DeleteCt_clinic_item_ltCompletedEventHandler(object sender, DeleteCt_clinic_item_ltCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5483")]
    public delegate void DeleteCt_dept_execute_item_ltCompletedEventHandler(object sender, DeleteCt_dept_execute_item_ltCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5483")]
    public delegate void DeleteCt_diagnosis_ltCompletedEventHandler(object sender, DeleteCt_diagnosis_ltCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5483")]
    public delegate void DeleteCt_dosage_form_ltCompletedEventHandler(object sender, DeleteCt_dosage_form_ltCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5483")]
    public delegate void DeleteCt_drug_common_name_ltCompletedEventHandler(object sender, DeleteCt_drug_common_name_ltCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5483")]
    public delegate void DeleteCt_drug_dict_ltCompletedEventHandler(object sender, DeleteCt_drug_dict_ltCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5483")]
    public delegate void DeleteCt_drug_distribution_ltCompletedEventHandler(object sender, DeleteCt_drug_distribution_ltCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5483")]
    public delegate void DeleteCt_drug_pharmacodynamics_ltCompletedEventHandler(object sender, DeleteCt_drug_pharmacodynamics_ltCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5483")]
    public delegate void DeleteCt_financial_bill_ltCompletedEventHandler(object sender, DeleteCt_financial_bill_ltCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5483")]
    public delegate void DeleteCt_insurance_item_ltCompletedEventHandler(object sender, DeleteCt_insurance_item_ltCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5483")]
    public delegate void DeleteCt_insurance_item_mapping_ltCompletedEventHandler(object sender, DeleteCt_insurance_item_mapping_ltCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5483")]
    public delegate void DeleteCt_manufacturers_etCompletedEventHandler(object sender, DeleteCt_manufacturers_etCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5483")]
    public delegate void DeleteCt_medical_record_bill_ltCompletedEventHandler(object sender, DeleteCt_medical_record_bill_ltCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5483")]
    public delegate void DeleteCt_out_inpatient_bill_ltCompletedEventHandler(object sender, DeleteCt_out_inpatient_bill_ltCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5483")]
    public delegate void DeleteCt_repeat_pattern_udCompletedEventHandler(object sender, DeleteCt_repeat_pattern_udCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5483")]
    public delegate void DeleteCt_route_of_administration_udCompletedEventHandler(object sender, DeleteCt_route_of_administration_udCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5483")]
    public delegate void DeleteCt_skin_test_ltCompletedEventHandler(object sender, DeleteCt_skin_test_ltCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5483")]
    public delegate void DeleteCt_supplier_udCompletedEventHandler(object sender, DeleteCt_supplier_udCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5483")]
    public delegate void DeleteCt_test_specialty_ltCompletedEventHandler(object sender, DeleteCt_test_specialty_ltCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5483")]
    public delegate void DeleteCt_test_specimen_ltCompletedEventHandler(object sender, DeleteCt_test_specimen_ltCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5483")]
    public delegate void DeletePm_department_udCompletedEventHandler(object sender, DeletePm_department_udCompletedEventArgs e);
}
