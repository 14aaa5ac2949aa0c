// Event arguments that the wsdl.exe delegates in DbzService.cs and CheckNetwork.cs name. The proxy class and its
// WSDL are not in the project, so the operations' return types are unknown and no typed Result is
// declared; the classes let the delegates compile.
namespace Medical.Common.DbzService {
    using System;
    using System.ComponentModel;

    public partial class AM_ZY_EMR_DBZTRANSCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// Each of these constructors takes the raw results array and discards it, passing only the
        /// error, the cancel flag and the user state to AsyncCompletedEventArgs. A completion
        /// handler can therefore learn whether the call failed (Error), whether it was cancelled
        /// (Cancelled) and which call it was (UserState), but never what the call returned.
        /// </summary>
        internal AM_ZY_EMR_DBZTRANSCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class AddOrModClinicOrderCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// The constructor is internal, so only code in this assembly creates these objects;
        /// handlers elsewhere only receive them.
        /// </summary>
        internal AddOrModClinicOrderCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class AddOrModSterilizingPackageCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// results is ignored here as well, and there is no Result property to read.
        /// </summary>
        internal AddOrModSterilizingPackageCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class AddOrModWZMessageCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// UserState is the token passed to the asynchronous call. It is the only way to tell apart
        /// overlapping calls to the same operation.
        /// </summary>
        internal AddOrModWZMessageCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class AddOrModifyStaffInfoCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// Error is non-null when the call failed. Check it and Cancelled first, since no return
        /// value is carried.
        /// </summary>
        internal AddOrModifyStaffInfoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ExecuteCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// Execute completions carry nothing beyond Error, Cancelled and UserState.
        /// </summary>
        internal ExecuteCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetPatientInfoCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// Whatever the GetPatientInfo call returned in results is dropped at this constructor.
        /// </summary>
        internal GetPatientInfoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetPatientMsgCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetPatientMsgCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetStatisticsByTypeCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// The results array is discarded here too, so handlers of this operation see only the
        /// outcome flags.
        /// </summary>
        internal GetStatisticsByTypeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetStatisticsCountCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetStatisticsCountCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class HISSERVICEMZGHSQCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// The same shape applies: results are dropped and the three base values are kept.
        /// </summary>
        internal HISSERVICEMZGHSQCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class HISSERVICEMZZDXXCompletedEventArgs : AsyncCompletedEventArgs {
        internal HISSERVICEMZZDXXCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class HelloWorldCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// Even this operation's return value is not carried; only the base class's three values
        /// survive.
        /// </summary>
        internal HelloWorldCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class MZGetPatientAccountInfoCompletedEventArgs : AsyncCompletedEventArgs {
        internal MZGetPatientAccountInfoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class MZGetPatientInfoCompletedEventArgs : AsyncCompletedEventArgs {
        internal MZGetPatientInfoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ModifyPatientInfoCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// Success can be inferred only from Error being null and Cancelled being false.
        /// </summary>
        internal ModifyPatientInfoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class SaveTreatmentCardCompletedEventArgs : AsyncCompletedEventArgs {
        internal SaveTreatmentCardCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class Zy_Emr_BaTransCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// results is not stored here. A handler that needs the returned data has no member to read
        /// it from.
        /// </summary>
        internal Zy_Emr_BaTransCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class Zy_Emr_OrderChangeCompletedEventArgs : AsyncCompletedEventArgs {
        internal Zy_Emr_OrderChangeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class Zy_Emr_PatientFeeCompletedEventArgs : AsyncCompletedEventArgs {
        internal Zy_Emr_PatientFeeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class Zy_Op_ChargeCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// Error, Cancelled and UserState are set once here and are read-only afterwards.
        /// </summary>
        internal Zy_Op_ChargeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class Zy_Yj_ConfirmCompletedEventArgs : AsyncCompletedEventArgs {
        internal Zy_Yj_ConfirmCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class AM_MZ_YYT_WEBCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// This is the last of the same pattern: the results argument exists only so the
        /// four-argument call shape compiles, and it is unused.
        /// </summary>
        internal AM_MZ_YYT_WEBCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

}
