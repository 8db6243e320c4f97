namespace Elmetro.Di.Api.Model.Referral
{
    using System.Runtime.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/Elmetro.Di.Api.Model.Referral", Name="HSdbkYadmAddrDtl")]
    public class HSdbkYadmAddrDtl : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string EmdongCdField;
        
        private string EmdongNmField;
        
        private string EmdongTpField;
        
        private string TreeLvField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmdongCd {
            get {
                return this.EmdongCdField;
            }
            set {
                this.EmdongCdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmdongNm {
            get {
                return this.EmdongNmField;
            }
            set {
                this.EmdongNmField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmdongTp {
            get {
                return this.EmdongTpField;
            }
            set {
                this.EmdongTpField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TreeLv {
            get {
                return this.TreeLvField;
            }
            set {
                this.TreeLvField = value;
            }
        }
    }
}
