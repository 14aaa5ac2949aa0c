namespace Medical.Common.TeldetiaService
{
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/IMCIS.BusinessModel.Exam")]
    public class OrganiztionServiceCenter {
        
        private string addressField;
        
        private string areaCodeField;
        
        private string centerIntroduceField;
        
        private string centerLeaderField;
        
        private string centerNameField;
        
        private string contactUserNameField;
        
        private string createDateField;
        
        private string createUserNameField;
        
        private string createUserUIDField;
        
        private string emailField;
        
        private string officePhoneNOField;
        
        private string organizationIDField;
        
        private string personalPhoneNOField;
        
        private string serviceCenterUIDField;
        
        private string serviceStateField;
        
        private string sortNOField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AreaCode {
            get {
                return this.areaCodeField;
            }
            set {
                this.areaCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CenterIntroduce {
            get {
                return this.centerIntroduceField;
            }
            set {
                this.centerIntroduceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CenterLeader {
            get {
                return this.centerLeaderField;
            }
            set {
                this.centerLeaderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CenterName {
            get {
                return this.centerNameField;
            }
            set {
                this.centerNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ContactUserName {
            get {
                return this.contactUserNameField;
            }
            set {
                this.contactUserNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CreateDate {
            get {
                return this.createDateField;
            }
            set {
                this.createDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CreateUserName {
            get {
                return this.createUserNameField;
            }
            set {
                this.createUserNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CreateUserUID {
            get {
                return this.createUserUIDField;
            }
            set {
                this.createUserUIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OfficePhoneNO {
            get {
                return this.officePhoneNOField;
            }
            set {
                this.officePhoneNOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OrganizationID {
            get {
                return this.organizationIDField;
            }
            set {
                this.organizationIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PersonalPhoneNO {
            get {
                return this.personalPhoneNOField;
            }
            set {
                this.personalPhoneNOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ServiceCenterUID {
            get {
                return this.serviceCenterUIDField;
            }
            set {
                this.serviceCenterUIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ServiceState {
            get {
                return this.serviceStateField;
            }
            set {
                this.serviceStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SortNO {
            get {
                return this.sortNOField;
            }
            set {
                this.sortNOField = value;
            }
        }
    }
}
