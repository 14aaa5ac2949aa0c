// Missing part of the wsdl.exe proxy beside it (Reference.cs): the event arguments of ServiceApply.
namespace Medical.Common.PtService {
    using System;
    using System.ComponentModel;

    public partial class ServiceApplyCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal ServiceApplyCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public ReturnData Result { get { this.RaiseExceptionIfNecessary(); return ((ReturnData)(this.results[0])); } }
    }

}
