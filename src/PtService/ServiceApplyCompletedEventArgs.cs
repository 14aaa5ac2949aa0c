// Missing part of the wsdl.exe proxy beside it (Reference.cs): the event arguments of ServiceApply
// (no caller subscribes to ServiceApplyCompleted, so no typed Result is declared).
namespace Medical.Common.PtService {
    using System;
    using System.ComponentModel;

    public partial class ServiceApplyCompletedEventArgs : AsyncCompletedEventArgs {
        internal ServiceApplyCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

}
