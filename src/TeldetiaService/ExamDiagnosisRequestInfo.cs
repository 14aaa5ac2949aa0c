using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System;

namespace Medical.Common.TeldetiaService
{
	[GeneratedCode("System.Xml", "2.0.50727.9149"), DesignerCategory("code"), Serializable, DebuggerStepThrough, XmlType(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel.Exam")]
	public class ExamDiagnosisRequestInfo : ExamInfoWithFile
	{
	}
}
