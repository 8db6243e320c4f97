namespace Elmetro.Di.Api.Model.Referral
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;

    [DebuggerStepThrough, GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), ComVisible(false), DataContract(Name="HInsured", Namespace="http://schemas.datacontract.org/2004/07/Elmetro.Di.Api.Model.Referral")]
    public class HInsured : IExtensibleDataObject
    {
        private ExtensionDataObject extensionDataField;
        private string NumberField;
        private string OrgNameField;
        private string NameField;
        private string SsnField;
        /// <summary>
        /// This field is a value type and cannot be null. A missing element leaves it at the enum's
        /// zero value, which looks the same as an explicitly sent zero.
        /// </summary>
        private Elmetro.Di.Api.Enum.HInsuredTpEnum InsuredTpField;

        public ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        /// <summary>
        /// Members have no Order, so the serializer writes them alphabetically: InsuredTp, Name,
        /// Number, OrgName, Ssn. Name therefore precedes Number on the wire despite the declaration
        /// order below, and reordering these properties changes nothing.
        /// </summary>
        [DataMember]
        public string Number
        {
            get
            {
                return this.NumberField;
            }
            set
            {
                this.NumberField = value;
            }
        }

        [DataMember]
        public string Name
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

        [DataMember]
        public string OrgName
        {
            get
            {
                return this.OrgNameField;
            }
            set
            {
                this.OrgNameField = value;
            }
        }

        /// <summary>
        /// Ssn is held as an unformatted string, and the setter accepts null or any text without
        /// checks.
        /// </summary>
        [DataMember]
        public string Ssn
        {
            get
            {
                return this.SsnField;
            }
            set
            {
                this.SsnField = value;
            }
        }

        [DataMember]
        public Elmetro.Di.Api.Enum.HInsuredTpEnum InsuredTp
        {
            get
            {
                return this.InsuredTpField;
            }
            set
            {
                this.InsuredTpField = value;
            }
        }
    }
}
