namespace Medical.Entity.Resident
{
    /// <summary>
    /// Kind of template store. The handlers know two template tables: 病历模板 is ZS_PDMB00
    /// (segment templates, read through v_allsegmentview) and 病历 is ZS_BLMB01 (record
    /// templates, read through V_ALLTEMPLATEVIEW); 找说课 is the knowledge base ZS_ZSK000. The
    /// other names are the callers' names for one of these stores and share its value.
    /// </summary>
    public enum MedicalRecordTemplateType
    {
        病历模板 = 0,
        病历 = 1,
        找说课 = 2,

        个人模板 = 病历模板,
        MedicalRecordTemplate = 病历模板,
        门诊医生站 = 病历模板,
        创建模板 = 病历模板,

        个人文档 = 病历,
        BLSJTemplate = 病历,
        门诊病历 = 病历,
        单一病种 = 病历
    }
}
