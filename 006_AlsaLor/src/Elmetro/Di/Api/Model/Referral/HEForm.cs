/*
 * Holds one row of form-related values as a DataContractSerializer data contract: six strings,
 * each behind a plain property with no checks, plus an ExtensionData bag. On input the serializer
 * fills each [DataMember] property from the element with the same name. Any element it cannot
 * match is parked in ExtensionData and written back on the next serialization, so a
 * read-and-resend round trip keeps data this class does not declare.
 */
namespace Elmetro.Di.Api.Model.Referral
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;

    /// <summary>
    /// The wire identity comes from the Name and Namespace given here, so renaming the C# class
    /// leaves it intact. Changing either string stops the type from matching what the other side
    /// sends.
    /// </summary>
    [DebuggerStepThrough, GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), ComVisible(false), DataContract(Name="HEForm", Namespace="http://schemas.datacontract.org/2004/07/Elmetro.Di.Api.Model.Referral")]
    public class HEForm : IExtensibleDataObject
    {
        private ExtensionDataObject extensionDataField;
        /// <summary>
        /// RowNumber is a string like every other value here, so nothing parses or orders it. The
        /// member is not marked IsRequired, so a missing element leaves it null.
        /// </summary>
        private string RowNumberField;
        private string SuplDataFomCdField;
        private string SuplDataFomNmField;
        private string DocNoField;
        private string ReqDataNoField;
        private string ReqSdbkRlyNoField;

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
        /// No member sets an Order, so the serializer writes them alphabetically, not in
        /// declaration order: DocNo, ReqDataNo, ReqSdbkRlyNo, RowNumber, SuplDataFomCd,
        /// SuplDataFomNm.
        /// </summary>
        [DataMember]
        public string RowNumber
        {
            get
            {
                return this.RowNumberField;
            }
            set
            {
                this.RowNumberField = value;
            }
        }

        [DataMember]
        public string SuplDataFomCd
        {
            get
            {
                return this.SuplDataFomCdField;
            }
            set
            {
                this.SuplDataFomCdField = value;
            }
        }

        [DataMember]
        public string SuplDataFomNm
        {
            get
            {
                return this.SuplDataFomNmField;
            }
            set
            {
                this.SuplDataFomNmField = value;
            }
        }

        [DataMember]
        public string DocNo
        {
            get
            {
                return this.DocNoField;
            }
            set
            {
                this.DocNoField = value;
            }
        }

        [DataMember]
        public string ReqDataNo
        {
            get
            {
                return this.ReqDataNoField;
            }
            set
            {
                this.ReqDataNoField = value;
            }
        }

        [DataMember]
        public string ReqSdbkRlyNo
        {
            get
            {
                return this.ReqSdbkRlyNoField;
            }
            set
            {
                this.ReqSdbkRlyNoField = value;
            }
        }
    }
}
