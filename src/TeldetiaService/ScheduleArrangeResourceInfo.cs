using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;
using System.Xml;
namespace Medical.Common.TeldetiaService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel.Exam")]
    public class ScheduleArrangeResourceInfo {
        
        private string resourceNameField;
        
        private string resourceUIDField;
        
        private ScheduleArrangeDateInfo[] scheduleArrangeDateInfoListField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ResourceName {
            get {
                return this.resourceNameField;
            }
            set {
                this.resourceNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ResourceUID {
            get {
                return this.resourceUIDField;
            }
            set {
                this.resourceUIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public ScheduleArrangeDateInfo[] ScheduleArrangeDateInfoList {
            get {
                return this.scheduleArrangeDateInfoListField;
            }
            set {
                this.scheduleArrangeDateInfoListField = value;
            }
        }
    }
}
