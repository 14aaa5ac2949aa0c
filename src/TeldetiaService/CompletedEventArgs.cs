// Missing part of the wsdl.exe proxy beside it (pattern of Exam.cs): the *CompletedEventArgs the
// TeldetiaService.cs delegates name. No caller subscribes to the Completed events, so no typed
// Result is declared; the classes let the delegates and the proxy's completion handlers compile.
namespace Medical.Common.TeldetiaService {
    using System;
    using System.ComponentModel;

    public partial class ExamConsultRequestCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// The internal constructor is reachable only from this assembly, so the proxy's completion
        /// handler builds the instance and a subscriber to the ExamConsultRequest completion event
        /// only reads it.
        /// </summary>
        internal ExamConsultRequestCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ExamConsultRequestXmlCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// Same shape as ExamConsultRequestCompletedEventArgs above: the Xml and plain forms of an
        /// operation carry identical data here, so a handler tells them apart by which event fired,
        /// not by the args.
        /// </summary>
        internal ExamConsultRequestXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ExamConsultResultCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// The proxy's completion handler calls this four-parameter constructor positionally;
        /// adding, removing or reordering a parameter breaks that call at compile time.
        /// </summary>
        internal ExamConsultResultCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ExamConsultResultXmlCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// exception becomes the base Error property; null means the remote call returned without a
        /// fault, so an ExamConsultResultXml handler tests Error before acting on the outcome.
        /// </summary>
        internal ExamConsultResultXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ExamConsultWorkflowListCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// cancelled becomes Cancelled; the base stores it beside Error without reconciling the
        /// two, so a handler checks both flags rather than assuming a cancelled call has a null
        /// Error.
        /// </summary>
        internal ExamConsultWorkflowListCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ExamConsultWorkflowListXmlCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// userState comes back unchanged as UserState, the object the caller gave when starting
        /// the asynchronous call, which is how one handler can match completions of overlapping
        /// ExamConsultWorkflowListXml calls to their requests.
        /// </summary>
        internal ExamConsultWorkflowListXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ExamDiagnosisRequestCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// Nothing in this class calls the base's protected RaiseExceptionIfNecessary, so reading
        /// these args throws nothing, even after a failed or cancelled call; the check is left to
        /// the handler.
        /// </summary>
        internal ExamDiagnosisRequestCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ExamDiagnosisRequestXmlCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// Because the class is partial, another part may add members; a typed Result declared
        /// there would have no data to read until this constructor keeps results.
        /// </summary>
        internal ExamDiagnosisRequestXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ExamDiagnosisResultCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// results is neither passed to the base nor held in a field, so the value the
        /// ExamDiagnosisResult operation returned is not reachable through these args.
        /// </summary>
        internal ExamDiagnosisResultCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ExamDiagnosisResultXmlCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// Success case traced: exception null and cancelled false give Error null and Cancelled
        /// false, with UserState set to whatever token the caller supplied.
        /// </summary>
        internal ExamDiagnosisResultXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ExamDiagnosisWorkflowListCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// AsyncCompletedEventArgs derives from EventArgs, so an instance can also be handled by
        /// code typed for plain EventArgs, which then sees none of the status values.
        /// </summary>
        internal ExamDiagnosisWorkflowListCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ExamDiagnosisWorkflowListXmlCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// Error, Cancelled and UserState are read-only properties of the base, so one subscriber
        /// cannot change what the next subscriber to the same event reads.
        /// </summary>
        internal ExamDiagnosisWorkflowListXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class FilmChangeNotifyCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// A null userState passes through and leaves UserState null, in which case concurrent
        /// FilmChangeNotify calls cannot be told apart from their args alone.
        /// </summary>
        internal FilmChangeNotifyCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class FilmChangeNotifyXmlCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// Since results is never touched, a null or empty array from a FilmChangeNotifyXml
        /// completion raises nothing here.
        /// </summary>
        internal FilmChangeNotifyXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetExamDocumentInfoCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// The class name must match exactly what the GetExamDocumentInfo delegate in
        /// TeldetiaService.cs declares; renaming it here without changing that delegate stops the
        /// build.
        /// </summary>
        internal GetExamDocumentInfoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetExamDocumentInfoXmlCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetExamDocumentInfoXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetExamInfoCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// Each operation needs its own class because each delegate names its own args type;
        /// merging identical classes such as this one with its neighbours would mean changing every
        /// delegate that names them.
        /// </summary>
        internal GetExamInfoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetExamInfoXmlCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetExamInfoXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetExamRequestScheduleArrangeCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// Neither Error nor userState is disposed or otherwise released by this class; ownership
        /// of both stays where it was before the completion was reported.
        /// </summary>
        internal GetExamRequestScheduleArrangeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetExamRequestScheduleArrangeMultipleCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// The Multiple form holds the same three status values as the single
        /// GetExamRequestScheduleArrange form above; nothing in the args reflects how many requests
        /// were involved.
        /// </summary>
        internal GetExamRequestScheduleArrangeMultipleCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetExamRequestScheduleArrangeMultipleXmlCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetExamRequestScheduleArrangeMultipleXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetExamRequestScheduleArrangeXmlCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetExamRequestScheduleArrangeXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetExamRequestScheduleInfoListCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// An instance holds nothing beyond the base's three values, so constructing one per
        /// completion costs only that small allocation.
        /// </summary>
        internal GetExamRequestScheduleInfoListCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetExamRequestScheduleInfoListXmlCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetExamRequestScheduleInfoListXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetExamRequestScheduleResultCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetExamRequestScheduleResultCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetExamRequestScheduleResultXmlCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetExamRequestScheduleResultXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetExamResultInfoCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// A handler that needs the data GetExamResultInfo returned cannot get it from these args,
        /// because only the status of the call is kept.
        /// </summary>
        internal GetExamResultInfoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetExamResultInfoXmlCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetExamResultInfoXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetOrganiztionServiceCenterListCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// Type name and delegate must agree character for character, and any subscriber's handler
        /// signature names this same type, so all three change together.
        /// </summary>
        internal GetOrganiztionServiceCenterListCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetOrganiztionServiceCenterListXmlCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetOrganiztionServiceCenterListXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetScheduleExamRequestListCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetScheduleExamRequestListCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetScheduleExamRequestListXmlCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetScheduleExamRequestListXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ImageChangeNotifyCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// For ImageChangeNotify, as for every operation in this file, Error, Cancelled and
        /// UserState are the whole of what a handler receives.
        /// </summary>
        internal ImageChangeNotifyCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ImageChangeNotifyXmlCompletedEventArgs : AsyncCompletedEventArgs {
        internal ImageChangeNotifyXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class OrderCancelCompletedEventArgs : AsyncCompletedEventArgs {
        internal OrderCancelCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class OrderCancelXmlCompletedEventArgs : AsyncCompletedEventArgs {
        internal OrderCancelXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class OrderNewCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// When Error is non-null, an OrderNew handler gets the same Exception object the proxy
        /// passed in, with its concrete type and inner exceptions, since this constructor hands it
        /// straight to the base.
        /// </summary>
        internal OrderNewCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class OrderNewXmlCompletedEventArgs : AsyncCompletedEventArgs {
        internal OrderNewXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class OrderStatusChangeCompletedEventArgs : AsyncCompletedEventArgs {
        internal OrderStatusChangeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class OrderStatusChangeXmlCompletedEventArgs : AsyncCompletedEventArgs {
        internal OrderStatusChangeXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ProcessExamConsultWorkflowCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// Error and Cancelled being independent means four combinations can reach a
        /// ProcessExamConsultWorkflow handler; this constructor accepts each of them without
        /// checks.
        /// </summary>
        internal ProcessExamConsultWorkflowCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ProcessExamConsultWorkflowXmlCompletedEventArgs : AsyncCompletedEventArgs {
        internal ProcessExamConsultWorkflowXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ProcessExamDiagnosisWorkflowCompletedEventArgs : AsyncCompletedEventArgs {
        internal ProcessExamDiagnosisWorkflowCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ProcessExamDiagnosisWorkflowXmlCompletedEventArgs : AsyncCompletedEventArgs {
        internal ProcessExamDiagnosisWorkflowXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class QueueCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// No argument is validated: any mix of null results, null exception and null userState
        /// constructs successfully.
        /// </summary>
        internal QueueCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class QueueXmlCompletedEventArgs : AsyncCompletedEventArgs {
        internal QueueXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class SaveExamConsultResultInfoCompletedEventArgs : AsyncCompletedEventArgs {
        internal SaveExamConsultResultInfoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class SaveExamConsultResultInfoXmlCompletedEventArgs : AsyncCompletedEventArgs {
        internal SaveExamConsultResultInfoXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class SaveExamConsultWorkflowCompletedEventArgs : AsyncCompletedEventArgs {
        internal SaveExamConsultWorkflowCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class SaveExamConsultWorkflowXmlCompletedEventArgs : AsyncCompletedEventArgs {
        internal SaveExamConsultWorkflowXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class SaveExamDiagnosisWorkflowCompletedEventArgs : AsyncCompletedEventArgs {
        internal SaveExamDiagnosisWorkflowCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class SaveExamDiagnosisWorkflowXmlCompletedEventArgs : AsyncCompletedEventArgs {
        internal SaveExamDiagnosisWorkflowXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class SaveExamFileCompletedEventArgs : AsyncCompletedEventArgs {
        internal SaveExamFileCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class SaveExamFileXmlCompletedEventArgs : AsyncCompletedEventArgs {
        internal SaveExamFileXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class SaveExamInfoCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// SaveExamInfo and SaveExamInfoEx below have separate but identical args classes; the Ex
        /// suffix changes nothing in what the args hold.
        /// </summary>
        internal SaveExamInfoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class SaveExamInfoExCompletedEventArgs : AsyncCompletedEventArgs {
        internal SaveExamInfoExCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class SaveExamInfoExXmlCompletedEventArgs : AsyncCompletedEventArgs {
        internal SaveExamInfoExXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class SaveExamInfoXmlCompletedEventArgs : AsyncCompletedEventArgs {
        internal SaveExamInfoXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class SaveExamResultInfoCompletedEventArgs : AsyncCompletedEventArgs {
        internal SaveExamResultInfoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class SaveExamResultInfoXmlCompletedEventArgs : AsyncCompletedEventArgs {
        internal SaveExamResultInfoXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class SaveLabInfoExCompletedEventArgs : AsyncCompletedEventArgs {
        internal SaveLabInfoExCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class SaveLabInfoExXmlCompletedEventArgs : AsyncCompletedEventArgs {
        internal SaveLabInfoExXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ScheduleCancelCompletedEventArgs : AsyncCompletedEventArgs {
        internal ScheduleCancelCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ScheduleCancelXmlCompletedEventArgs : AsyncCompletedEventArgs {
        internal ScheduleCancelXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ScheduleOrderNewCompletedEventArgs : AsyncCompletedEventArgs {
        internal ScheduleOrderNewCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ScheduleOrderNewXmlCompletedEventArgs : AsyncCompletedEventArgs {
        internal ScheduleOrderNewXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ScheduleRequestAsync1CompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// The name keeps its 1 suffix as it stands; the delegate that names this type must carry
        /// the same suffix, or the type will not resolve.
        /// </summary>
        internal ScheduleRequestAsync1CompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ScheduleRequestAsyncXmlCompletedEventArgs : AsyncCompletedEventArgs {
        internal ScheduleRequestAsyncXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ScheduleRequestCompletedEventArgs : AsyncCompletedEventArgs {
        internal ScheduleRequestCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ScheduleRequestMultipleCompletedEventArgs : AsyncCompletedEventArgs {
        internal ScheduleRequestMultipleCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ScheduleRequestMultipleXmlCompletedEventArgs : AsyncCompletedEventArgs {
        internal ScheduleRequestMultipleXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ScheduleRequestXmlCompletedEventArgs : AsyncCompletedEventArgs {
        internal ScheduleRequestXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class UpdateScheduleReceiptPrintInfoCompletedEventArgs : AsyncCompletedEventArgs {
        internal UpdateScheduleReceiptPrintInfoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class UpdateScheduleReceiptPrintInfoXmlCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// The last class follows the same pattern as the rest: the internal four-parameter
        /// constructor forwards exception, cancelled and userState to the base and drops results.
        /// </summary>
        internal UpdateScheduleReceiptPrintInfoXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

}
