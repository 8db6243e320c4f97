namespace Elmetro.Di.Api.Model.Referral
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;

    [DebuggerStepThrough, GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), ComVisible(false), DataContract(Name="HRankYadm", Namespace="http://schemas.datacontract.org/2004/07/Elmetro.Di.Api.Model.Referral")]
    public class HRankYadm : IExtensibleDataObject
    {
        private ExtensionDataObject extensionDataField;
        /// <summary>
        /// Cnt and Rk are ints, so a missing element deserializes to 0, which cannot be told apart
        /// from a real zero. Code and Name fall back to null instead.
        /// </summary>
        private int CntField;
        private string CodeField;
        private string NameField;
        private int RkField;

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

        [DataMember]
        public int Cnt
        {
            get
            {
                return this.CntField;
            }
            set
            {
                this.CntField = value;
            }
        }

        [DataMember]
        public string Code
        {
            get
            {
                return this.CodeField;
            }
            set
            {
                this.CodeField = value;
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

        /// <summary>
        /// Nothing in this class relates Rk to Cnt or to a position in a list. Any ordering is up
        /// to whoever fills or reads these objects.
        /// </summary>
        [DataMember]
        public int Rk
        {
            get
            {
                return this.RkField;
            }
            set
            {
                this.RkField = value;
            }
        }
    }
}
