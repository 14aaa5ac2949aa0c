namespace Medical.Common.PtService {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5483")]
    public delegate void ServiceApplyCompletedEventHandler(object sender, ServiceApplyCompletedEventArgs e);
}
