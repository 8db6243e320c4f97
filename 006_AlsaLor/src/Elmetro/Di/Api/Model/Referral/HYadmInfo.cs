namespace Elmetro.Di.Api.Model.Referral
{
    using System.Runtime.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/Elmetro.Di.Api.Model.Referral", Name="HYadmInfo")]
    public class HYadmInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private HDiagnosisSubject[] dept;

        private HDoctor[] doctorCount;
        
        private HYadm yadmInfm;
        
        private HSickBed sickBedCount;

        private HOutfit outfitCount;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HYadm Yadm {
            get {
                return this.yadmInfm;
            }
            set {
                this.yadmInfm = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HSickBed SickBed {
            get {
                return this.sickBedCount;
            }
            set {
                this.sickBedCount = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public HDiagnosisSubject[] DiagnosisSubject
        {
            get
            {
                return this.dept;
            }
            set
            {
                this.dept = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public HDoctor[] Doctor
        {
            get
            {
                return this.doctorCount;
            }
            set
            {
                this.doctorCount = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HOutfit Outfit
        {
            get
            {
                return this.outfitCount;
            }

            set
            {
                this.outfitCount = value;
            }
        }
    }
}
