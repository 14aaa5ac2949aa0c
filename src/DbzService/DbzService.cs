namespace Medical.Common.DbzService {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8784")]
    public delegate void AM_ZY_EMR_DBZTRANSCompletedEventHandler(object sender, AM_ZY_EMR_DBZTRANSCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8784")]
    public delegate void AddOrModClinicOrderCompletedEventHandler(object sender, AddOrModClinicOrderCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8784")]
    public delegate void AddOrModSterilizingPackageCompletedEventHandler(object sender, AddOrModSterilizingPackageCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8784")]
    public delegate void AddOrModWZMessageCompletedEventHandler(object sender, AddOrModWZMessageCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8784")]
    public delegate void AddOrModifyStaffInfoCompletedEventHandler(object sender, AddOrModifyStaffInfoCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8784")]
    public delegate void ExecuteCompletedEventHandler(object sender, ExecuteCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8784")]
    public delegate void GetPatientInfoCompletedEventHandler(object sender, GetPatientInfoCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8784")]
    public delegate void GetPatientMsgCompletedEventHandler(object sender, GetPatientMsgCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8784")]
    public delegate void GetStatisticsByTypeCompletedEventHandler(object sender, GetStatisticsByTypeCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8784")]
    public delegate void GetStatisticsCountCompletedEventHandler(object sender, GetStatisticsCountCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8784")]
    public delegate void HISSERVICEMZGHSQCompletedEventHandler(object sender, HISSERVICEMZGHSQCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8784")]
    public delegate void HISSERVICEMZZDXXCompletedEventHandler(object sender, HISSERVICEMZZDXXCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8784")]
    public delegate void HelloWorldCompletedEventHandler(object sender, HelloWorldCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8784")]
    public delegate void MZGetPatientAccountInfoCompletedEventHandler(object sender, MZGetPatientAccountInfoCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8784")]
    public delegate void MZGetPatientInfoCompletedEventHandler(object sender, MZGetPatientInfoCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8784")]
    public delegate void ModifyPatientInfoCompletedEventHandler(object sender, ModifyPatientInfoCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8784")]
    public delegate void SaveTreatmentCardCompletedEventHandler(object sender, SaveTreatmentCardCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8784")]
    public delegate void Zy_Emr_BaTransCompletedEventHandler(object sender, Zy_Emr_BaTransCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8784")]
    public delegate void Zy_Emr_OrderChangeCompletedEventHandler(object sender, Zy_Emr_OrderChangeCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8784")]
    public delegate void Zy_Emr_PatientFeeCompletedEventHandler(object sender, Zy_Emr_PatientFeeCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8784")]
    public delegate void Zy_Op_ChargeCompletedEventHandler(object sender, Zy_Op_ChargeCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8784")]
    public delegate void Zy_Yj_ConfirmCompletedEventHandler(object sender, Zy_Yj_ConfirmCompletedEventArgs e);
}
