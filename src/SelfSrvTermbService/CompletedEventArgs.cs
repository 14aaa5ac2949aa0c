// Event arguments that the wsdl.exe delegates in SelfSrvTermbService.cs name. The proxy class and its
// WSDL are not in the project, so the operations' return types are unknown and no typed Result is
// declared; the classes let the delegates compile.
namespace Medical.Common.SelfSrvTermbService {
    using System;
    using System.ComponentModel;

    public partial class CISServiceCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// Being internal, the constructor can be called only from this assembly, so a handler of
        /// the CISService completion event receives an instance and cannot build one itself; the
        /// object[] results argument is accepted but not kept.
        /// </summary>
        internal CISServiceCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ConvertMessageFormatCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// exception becomes the base Error property and stays null for a call that returned
        /// without a fault, so a ConvertMessageFormat handler tests Error before acting on the
        /// outcome.
        /// </summary>
        internal ConvertMessageFormatCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class DeleteCt_accounting_bill_ltCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// userState comes back unchanged as UserState, the object the caller gave when starting
        /// the asynchronous DeleteCt_accounting_bill_lt call, which lets one handler match
        /// overlapping completions to their requests.
        /// </summary>
        internal DeleteCt_accounting_bill_ltCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class DeleteCt_charge_item_ltCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// Error and Cancelled are stored separately, each just as it was passed in, so a handler
        /// checks both rather than assuming a cancelled call has a null Error.
        /// </summary>
        internal DeleteCt_charge_item_ltCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class DeleteCt_chinese_medicine_disease_ltCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// Nothing in this class calls the base's protected RaiseExceptionIfNecessary, so reading
        /// these args throws nothing, even after a failed or cancelled call; that check is left to
        /// the handler.
        /// </summary>
        internal DeleteCt_chinese_medicine_disease_ltCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class DeleteCt_chinese_medicine_symptom_ltCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// All classes here have this same internal four-parameter constructor and differ only in
        /// name; each name is what a delegate in SelfSrvTermbService.cs refers to, so renaming a
        /// class without changing its delegate stops the build.
        /// </summary>
        internal DeleteCt_chinese_medicine_symptom_ltCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class DeleteCt_clinic_item_compose_ltCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// Because the class is partial, another part may add members, but a typed Result declared
        /// there would have no data to read until this constructor keeps results.
        /// </summary>
        internal DeleteCt_clinic_item_compose_ltCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class DeleteCt_clinic_item_ltCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// results is neither passed to the base nor held in a field, so a DeleteCt_clinic_item_lt
        /// handler learns only whether the call failed or was cancelled, not what it returned.
        /// </summary>
        internal DeleteCt_clinic_item_ltCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class DeleteCt_dept_execute_item_ltCompletedEventArgs : AsyncCompletedEventArgs {
        internal DeleteCt_dept_execute_item_ltCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class DeleteCt_diagnosis_ltCompletedEventArgs : AsyncCompletedEventArgs {
        internal DeleteCt_diagnosis_ltCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class DeleteCt_dosage_form_ltCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// Success case traced: exception null and cancelled false give Error null and Cancelled
        /// false, with UserState set to whatever token the caller supplied.
        /// </summary>
        internal DeleteCt_dosage_form_ltCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class DeleteCt_drug_common_name_ltCompletedEventArgs : AsyncCompletedEventArgs {
        internal DeleteCt_drug_common_name_ltCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class DeleteCt_drug_dict_ltCompletedEventArgs : AsyncCompletedEventArgs {
        internal DeleteCt_drug_dict_ltCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class DeleteCt_drug_distribution_ltCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// AsyncCompletedEventArgs derives from EventArgs, so an instance can also be handled by
        /// code typed for plain EventArgs, which then sees none of the status values.
        /// </summary>
        internal DeleteCt_drug_distribution_ltCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class DeleteCt_drug_pharmacodynamics_ltCompletedEventArgs : AsyncCompletedEventArgs {
        internal DeleteCt_drug_pharmacodynamics_ltCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class DeleteCt_financial_bill_ltCompletedEventArgs : AsyncCompletedEventArgs {
        internal DeleteCt_financial_bill_ltCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class DeleteCt_insurance_item_ltCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// Error, Cancelled and UserState are read-only properties of the base, so one subscriber
        /// cannot change what the next subscriber to the same event reads.
        /// </summary>
        internal DeleteCt_insurance_item_ltCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class DeleteCt_insurance_item_mapping_ltCompletedEventArgs : AsyncCompletedEventArgs {
        internal DeleteCt_insurance_item_mapping_ltCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class DeleteCt_manufacturers_etCompletedEventArgs : AsyncCompletedEventArgs {
        internal DeleteCt_manufacturers_etCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class DeleteCt_medical_record_bill_ltCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// A null userState passes through and leaves UserState null, in which case concurrent
        /// calls of this operation cannot be told apart from their args alone.
        /// </summary>
        internal DeleteCt_medical_record_bill_ltCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class DeleteCt_out_inpatient_bill_ltCompletedEventArgs : AsyncCompletedEventArgs {
        internal DeleteCt_out_inpatient_bill_ltCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class DeleteCt_repeat_pattern_udCompletedEventArgs : AsyncCompletedEventArgs {
        internal DeleteCt_repeat_pattern_udCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class DeleteCt_route_of_administration_udCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// Like its neighbours, this class adds no state of its own: an instance carries exactly
        /// the three values its base holds.
        /// </summary>
        internal DeleteCt_route_of_administration_udCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class DeleteCt_skin_test_ltCompletedEventArgs : AsyncCompletedEventArgs {
        internal DeleteCt_skin_test_ltCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class DeleteCt_supplier_udCompletedEventArgs : AsyncCompletedEventArgs {
        internal DeleteCt_supplier_udCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class DeleteCt_test_specialty_ltCompletedEventArgs : AsyncCompletedEventArgs {
        internal DeleteCt_test_specialty_ltCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class DeleteCt_test_specimen_ltCompletedEventArgs : AsyncCompletedEventArgs {
        internal DeleteCt_test_specimen_ltCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class DeletePm_department_udCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// Since results is never touched, a null or empty array raises nothing here.
        /// </summary>
        internal DeletePm_department_udCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

}
