namespace Medical.Common.SelfSrvTermbService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5476")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.selfservice.example/SelfSrvTermbService")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class LogDTO {
        public int Id {
            set;
            get;
        }
        
        public int UserId {
            set;
            get;
        }
        
        public string UserName {
            set;
            get;
        }
        
        public string IpAddress {
            set;
            get;
        }
        
        public string MacAddress {
            set;
            get;
        }
        
        public string LogDate {
            set;
            get;
        }
        
        public string LogTime {
            set;
            get;
        }
        
        public string LogType {
            set;
            get;
        }
        
        public string InteractionId {
            set;
            get;
        }
        
        public string MessageId {
            set;
            get;
        }
        
        public string MessageString {
            set;
            get;
        }
        
        public string LogLevel {
            set;
            get;
        }
        
        public string ErrorMessage {
            set;
            get;
        }
        
        public int ExecuteTime {
            set;
            get;
        }
        
        public string Note {
            set;
            get;
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5476")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.selfservice.example/SelfSrvTermbService")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Ct_insurance_item_mapping_ltDTO {
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> Primary_key_value {
            get;
            set;
        }
        
        public string Zfee_name {
            get;
            set;
        }
        
        public string Zinsurance_center_name {
            get;
            set;
        }
        
        public string Zcharge_item_id {
            get;
            set;
        }
        
        public string Zdrug_flag {
            get;
            set;
        }
        
        public string Zinsurance_item_code {
            get;
            set;
        }
        
        public string Zoutpatient_bill_name {
            get;
            set;
        }
        
        public string Zinpatient_bill_name {
            get;
            set;
        }
        
        public string Zoutpatient_price_percent {
            get;
            set;
        }
        
        public string Zinpatient_price_percent {
            get;
            set;
        }
        
        public string Zinsurance_class {
            get;
            set;
        }
        
        public string Zinsurance_flag {
            get;
            set;
        }
        
        public string Zstatus {
            get;
            set;
        }
        
        public string Zcreate_date {
            get;
            set;
        }
        
        public string Zcreate_time {
            get;
            set;
        }
        
        public string Zmodify_date {
            get;
            set;
        }
        
        public string Zmodify_time {
            get;
            set;
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5476")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.selfservice.example/SelfSrvTermbService")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Ct_drug_distribution_ltDTO {
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> Zprimary_key_value {
            get;
            set;
        }
        
        public string Zstorage_dept_id {
            get;
            set;
        }
        
        public string Zdrug_id {
            get;
            set;
        }
        
        public string Zdrug_code {
            get;
            set;
        }
        
        public string Zdrug_name {
            get;
            set;
        }
        
        public string Zdrug_spec {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> Zmin_storage_number {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> Zmax_storage_number {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> Zstandard_storage_number {
            get;
            set;
        }
        
        public string Zstorage_unit {
            get;
            set;
        }
        
        public string Zstorage_position {
            get;
            set;
        }
        
        public string Zstatus {
            get;
            set;
        }
        
        public string Zcreate_date {
            get;
            set;
        }
        
        public string Zcreate_time {
            get;
            set;
        }
        
        public string Zmodify_date {
            get;
            set;
        }
        
        public string Zmodify_time {
            get;
            set;
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5476")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.selfservice.example/SelfSrvTermbService")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Ct_dept_execute_item_ltDTO {
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> Zprimary_key_value {
            get;
            set;
        }
        
        public string Zrecord_id {
            get;
            set;
        }
        
        public string Zclinic_item_id {
            get;
            set;
        }
        
        public string Zdept_id {
            get;
            set;
        }
        
        public string Zsort_number {
            get;
            set;
        }
        
        public string Zstatus {
            get;
            set;
        }
        
        public string Zcreate_date {
            get;
            set;
        }
        
        public string Zcreate_time {
            get;
            set;
        }
        
        public string Zmodify_date {
            get;
            set;
        }
        
        public string Zmodify_time {
            get;
            set;
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5476")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.selfservice.example/SelfSrvTermbService")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Ct_clinic_item_compose_ltDTO {
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> Zprimary_key_value {
            get;
            set;
        }
        
        public string Zcompose_id {
            get;
            set;
        }
        
        public string Zclinic_item_id {
            get;
            set;
        }
        
        public string Zcharge_item_id {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> Zcharge_item_number {
            get;
            set;
        }
        
        public string Zstatus {
            get;
            set;
        }
        
        public string Zcreate_date {
            get;
            set;
        }
        
        public string Zcreate_time {
            get;
            set;
        }
        
        public string Zmodify_date {
            get;
            set;
        }
        
        public string Zmodify_time {
            get;
            set;
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5476")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.selfservice.example/SelfSrvTermbService")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Pm_patient_identification_htDTO {
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> Primary_key_value {
            get;
            set;
        }
        
        public string Set_id {
            get;
            set;
        }
        
        public string Patient_id {
            get;
            set;
        }
        
        public string Patient_identifier_list {
            get;
            set;
        }
        
        public string Alternate_patient_id {
            get;
            set;
        }
        
        public string Patient_name {
            get;
            set;
        }
        
        public string Patient_alias {
            get;
            set;
        }
        
        public string Zspell_code {
            get;
            set;
        }
        
        public string Zspell_code2 {
            get;
            set;
        }
        
        public string Date_of_birth {
            get;
            set;
        }
        
        public string Sex {
            get;
            set;
        }
        
        public string Marital_status {
            get;
            set;
        }
        
        public string Race {
            get;
            set;
        }
        
        public string Nationality {
            get;
            set;
        }
        
        public string Zfee_name {
            get;
            set;
        }
        
        public string Zinsurance_center_name {
            get;
            set;
        }
        
        public string Zpatient_class_name {
            get;
            set;
        }
        
        public string Patient_account_number {
            get;
            set;
        }
        
        public string Ssn_number {
            get;
            set;
        }
        
        public string Zpatient_card_no {
            get;
            set;
        }
        
        public string Zpatient_card_type {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> Zpoliclinic_cash_balance {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> Zinsurance_account_balance {
            get;
            set;
        }
        
        public string Zunit_name {
            get;
            set;
        }
        
        public string Zinsurance_active {
            get;
            set;
        }
        
        public string Zblood_type {
            get;
            set;
        }
        
        public string Zoccupation {
            get;
            set;
        }
        
        public string Zpatient_id_type {
            get;
            set;
        }
        
        public string Zpatient_id_number {
            get;
            set;
        }
        
        public string Phone_number_home {
            get;
            set;
        }
        
        public string Phone_number_business {
            get;
            set;
        }
        
        public string Patient_address {
            get;
            set;
        }
        
        public string Zaddress_of_province {
            get;
            set;
        }
        
        public string Zaddress_of_city {
            get;
            set;
        }
        
        public string Zaddress_of_town {
            get;
            set;
        }
        
        public string Zaddress_of_country {
            get;
            set;
        }
        
        public string Zzip_code {
            get;
            set;
        }
        
        public string Zcontact_name {
            get;
            set;
        }
        
        public string Zcontact_person_sex {
            get;
            set;
        }
        
        public string Zrelationship {
            get;
            set;
        }
        
        public string Zcontact_person_address {
            get;
            set;
        }
        
        public string Zcontact_phone_number {
            get;
            set;
        }
        
        public string Zadmission_number {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> Zadmission_times {
            get;
            set;
        }
        
        public string Zvisit_status {
            get;
            set;
        }
        
        public string Mothers_maiden_name {
            get;
            set;
        }
        
        public string County_code {
            get;
            set;
        }
        
        public string Primary_language {
            get;
            set;
        }
        
        public string Religion {
            get;
            set;
        }
        
        public string Driver_license_number {
            get;
            set;
        }
        
        public string Mothers_identifier {
            get;
            set;
        }
        
        public string Ethnic_group {
            get;
            set;
        }
        
        public string Birth_place {
            get;
            set;
        }
        
        public string Multiple_birth_indicator {
            get;
            set;
        }
        
        public string Birth_order {
            get;
            set;
        }
        
        public string Citizenship {
            get;
            set;
        }
        
        public string Veterans_military_status {
            get;
            set;
        }
        
        public string Date_of_death {
            get;
            set;
        }
        
        public string Patient_death_indicator {
            get;
            set;
        }
        
        public string Identity_unknown_indicator {
            get;
            set;
        }
        
        public string Identity_reliability_code {
            get;
            set;
        }
        
        public string Last_update_datetime {
            get;
            set;
        }
        
        public string Last_update_facility {
            get;
            set;
        }
        
        public string Species_code {
            get;
            set;
        }
        
        public string Breed_code {
            get;
            set;
        }
        
        public string Strain {
            get;
            set;
        }
        
        public string Production_class_code {
            get;
            set;
        }
        
        public string Tribal_citizenship {
            get;
            set;
        }
        
        public string Telecommunication_info {
            get;
            set;
        }
        
        public string Zstatus {
            get;
            set;
        }
        
        public string Zcreate_date {
            get;
            set;
        }
        
        public string Zcreate_time {
            get;
            set;
        }
        
        public string Zmodify_date {
            get;
            set;
        }
        
        public string Zmodify_time {
            get;
            set;
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5476")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.selfservice.example/SelfSrvTermbService")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Pm_patient_fee_dict_ltDTO {
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> Primary_key_value {
            get;
            set;
        }
        
        public string Zfee_id {
            get;
            set;
        }
        
        public string Zfee_name {
            get;
            set;
        }
        
        public string Zspell_code {
            get;
            set;
        }
        
        public string Zspell_code2 {
            get;
            set;
        }
        
        public string Zsort_number {
            get;
            set;
        }
        
        public string Zstatus {
            get;
            set;
        }
        
        public string Zcreate_date {
            get;
            set;
        }
        
        public string Zcreate_time {
            get;
            set;
        }
        
        public string Zmodify_date {
            get;
            set;
        }
        
        public string Zmodify_time {
            get;
            set;
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5476")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.selfservice.example/SelfSrvTermbService")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Pm_patient_class_dict_ltDTO {
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> Primary_key_value {
            get;
            set;
        }
        
        public string Zclass_id {
            get;
            set;
        }
        
        public string Zclass_name {
            get;
            set;
        }
        
        public string Zshort_name {
            get;
            set;
        }
        
        public string Zspell_code {
            get;
            set;
        }
        
        public string Zspell_code2 {
            get;
            set;
        }
        
        public string Zfee_name {
            get;
            set;
        }
        
        public string Zinsurance_center_name {
            get;
            set;
        }
        
        public string Zsort_number {
            get;
            set;
        }
        
        public string Zstatus {
            get;
            set;
        }
        
        public string Zcreate_date {
            get;
            set;
        }
        
        public string Zcreate_time {
            get;
            set;
        }
        
        public string Zmodify_date {
            get;
            set;
        }
        
        public string Zmodify_time {
            get;
            set;
        }
    }
}
