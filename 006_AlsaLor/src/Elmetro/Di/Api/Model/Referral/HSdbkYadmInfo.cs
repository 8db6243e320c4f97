namespace Elmetro.Di.Api.Model.Referral
{
    using System.Runtime.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/Elmetro.Di.Api.Model.Referral", Name="HSdbkYadmInfo")]
    public class HSdbkYadmInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private HSdbkYadmDeptInfo[] SdbkYadmDeptInfosField;
        
        private HSdbkYadmDivInfo[] SdbkYadmDivInfosField;
        
        private HSdbkYadmSidoInfo[] SdbkYadmSidoInfosField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HSdbkYadmDeptInfo[] SdbkYadmDeptInfos {
            get {
                return this.SdbkYadmDeptInfosField;
            }
            set {
                this.SdbkYadmDeptInfosField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HSdbkYadmDivInfo[] SdbkYadmDivInfos {
            get {
                return this.SdbkYadmDivInfosField;
            }
            set {
                this.SdbkYadmDivInfosField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HSdbkYadmSidoInfo[] SdbkYadmSidoInfos {
            get {
                return this.SdbkYadmSidoInfosField;
            }
            set {
                this.SdbkYadmSidoInfosField = value;
            }
        }
    }
}
