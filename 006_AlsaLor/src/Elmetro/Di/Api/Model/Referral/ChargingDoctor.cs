namespace Elmetro.Di.Api.Model.Referral
{
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HChrgDr", Namespace="http://schemas.datacontract.org/2004/07/Elmetro.Di.Api.Model.Referral")]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ChargingDoctor : Elmetro.Di.Api.Model.Abstract.AbstractResource
    {
        private string LicenseField;

        private Elmetro.Di.Api.Model.HElement.HHumanName NameField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string License
        {
            get
            {
                return this.LicenseField;
            }
            set
            {
                this.LicenseField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Elmetro.Di.Api.Model.HElement.HHumanName Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }
    }
}
