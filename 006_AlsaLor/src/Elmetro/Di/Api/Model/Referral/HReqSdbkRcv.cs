namespace Elmetro.Di.Api.Model.Referral
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;

    [DebuggerStepThrough, GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), ComVisible(false), DataContract(Name="HReqSdbkRcv", Namespace="http://schemas.datacontract.org/2004/07/Elmetro.Di.Api.Model.Referral")]
    public class HReqSdbkRcv : IExtensibleDataObject
    {
        /// <summary>
        /// Only the serializer reads or writes the contents of this object. If it is dropped when
        /// an instance is copied, any unmatched elements it holds are lost on the next send.
        /// </summary>
        private ExtensionDataObject extensionDataField;
        /// <summary>
        /// CurrentPageNumber, RecordCountNumberPerPage, TotalCount and RowNumber are all strings,
        /// so any arithmetic on them needs parsing by the caller. A missing element gives null, not
        /// zero.
        /// </summary>
        private string CurrentPageNumberField;
        /// <summary>
        /// DeptCd/DeptNm and DeptDtlCd/DeptDtlNm are stored independently. Nothing here keeps a
        /// code and its name in step, so setting one leaves the other unchanged.
        /// </summary>
        private string DeptCdField;
        private string DeptDtlCdField;
        private string DeptDtlNmField;
        private string DeptNmField;
        private string DrNmField;
        private string FomVerField;
        private string LcsNoField;
        /// <summary>
        /// PatBth is a non-nullable DateTime, so when absent on input it stays DateTime.MinValue.
        /// The serializer writes the value's Kind (UTC, local with offset, or unspecified) as part
        /// of it, so changing the Kind changes what the other side receives.
        /// </summary>
        private DateTime PatBthField;
        /// <summary>
        /// The enum-typed members here (PatGender, ReqSdbkStat, ReqSdbkTp, SmitTp, VstTp, RpyReq)
        /// go on the wire by member name. A missing element leaves each at the zero value of its
        /// enum.
        /// </summary>
        private Elmetro.Di.Api.Enum.HGenderEnum PatGenderField;
        private string PatNmField;
        private string PatTelNoField;
        /// <summary>
        /// This class has a single RcvYadmId/RcvYadmNm pair, while HReqSdbkSnd carries three
        /// numbered pairs. Code moving values between the two types has to decide which of those
        /// slots maps to this one.
        /// </summary>
        private string RcvYadmIdField;
        private string RcvYadmNmField;
        private string RecordCountNumberPerPageField;
        /// <summary>
        /// RegDt and ChgDt follow the same DateTime rules as PatBth. Nothing relates the two, so a
        /// ChgDt earlier than RegDt is accepted unchecked.
        /// </summary>
        private DateTime RegDtField;
        private DateTime ChgDtField;
        /// <summary>
        /// The member name ReqSdbkRlyNo also appears on HEForm and HReqSdbkSnd, but no code in
        /// these classes links the objects together.
        /// </summary>
        private string ReqSdbkNoField;
        private string ReqSdbkRlyNoField;
        private Elmetro.Di.Api.Enum.HReqSdbkStatEnum ReqSdbkStatField;
        private Elmetro.Di.Api.Enum.HReqSdbkTpEnum ReqSdbkTpField;
        private string ResrIdField;
        private string ResrVerNoField;
        private string RmkField;
        private string RpyField;
        private string RowNumberField;
        /// <summary>
        /// SmitTp (an enum) and SmitTpCd (a string) are both sent, and neither is derived from the
        /// other. A caller that changes one must set the other itself.
        /// </summary>
        private Elmetro.Di.Api.Enum.HSmitTpEnum SmitTpField;
        private string SmitTpCdField;
        private string SndYadmIdField;
        private string SndYadmNmField;
        private string TotalCountField;
        private Elmetro.Di.Api.Enum.HVstTpEnum VstTpField;
        private Elmetro.Di.Api.Enum.HRpyReqEnum RpyReqField;
        /// <summary>
        /// EmgyReq, ApndFile and ApndEform are plain bools, so an absent element reads as false,
        /// the same as an explicit false.
        /// </summary>
        private bool EmgyReqField;
        private bool ApndFileField;
        /// <summary>
        /// RcvChrgpNm exists only in this class; HReqSdbkSnd has no member of that name.
        /// </summary>
        private string RcvChrgpNmField;
        private bool ApndEformField;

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
        /// Properties are declared in a different order from their fields, and neither order
        /// matters on the wire. The serializer writes members in ordinal alphabetical order,
        /// starting ApndEform, ApndFile, ChgDt, CurrentPageNumber, DeptCd. Incoming elements
        /// arranged in some other order are not bound to their properties.
        /// </summary>
        [DataMember]
        public string CurrentPageNumber
        {
            get
            {
                return this.CurrentPageNumberField;
            }
            set
            {
                this.CurrentPageNumberField = value;
            }
        }

        [DataMember]
        public string DeptCd
        {
            get
            {
                return this.DeptCdField;
            }
            set
            {
                this.DeptCdField = value;
            }
        }

        [DataMember]
        public string DeptDtlCd
        {
            get
            {
                return this.DeptDtlCdField;
            }
            set
            {
                this.DeptDtlCdField = value;
            }
        }

        [DataMember]
        public string DeptDtlNm
        {
            get
            {
                return this.DeptDtlNmField;
            }
            set
            {
                this.DeptDtlNmField = value;
            }
        }

        [DataMember]
        public string DeptNm
        {
            get
            {
                return this.DeptNmField;
            }
            set
            {
                this.DeptNmField = value;
            }
        }

        [DataMember]
        public string DrNm
        {
            get
            {
                return this.DrNmField;
            }
            set
            {
                this.DrNmField = value;
            }
        }

        [DataMember]
        public string FomVer
        {
            get
            {
                return this.FomVerField;
            }
            set
            {
                this.FomVerField = value;
            }
        }

        [DataMember]
        public string LcsNo
        {
            get
            {
                return this.LcsNoField;
            }
            set
            {
                this.LcsNoField = value;
            }
        }

        /// <summary>
        /// The getter returns the stored DateTime unchanged; no time-zone conversion happens in
        /// this class.
        /// </summary>
        [DataMember]
        public DateTime PatBth
        {
            get
            {
                return this.PatBthField;
            }
            set
            {
                this.PatBthField = value;
            }
        }

        [DataMember]
        public Elmetro.Di.Api.Enum.HGenderEnum PatGender
        {
            get
            {
                return this.PatGenderField;
            }
            set
            {
                this.PatGenderField = value;
            }
        }

        [DataMember]
        public string PatNm
        {
            get
            {
                return this.PatNmField;
            }
            set
            {
                this.PatNmField = value;
            }
        }

        [DataMember]
        public string PatTelNo
        {
            get
            {
                return this.PatTelNoField;
            }
            set
            {
                this.PatTelNoField = value;
            }
        }

        [DataMember]
        public string RcvYadmId
        {
            get
            {
                return this.RcvYadmIdField;
            }
            set
            {
                this.RcvYadmIdField = value;
            }
        }

        [DataMember]
        public string RcvYadmNm
        {
            get
            {
                return this.RcvYadmNmField;
            }
            set
            {
                this.RcvYadmNmField = value;
            }
        }

        [DataMember]
        public string RecordCountNumberPerPage
        {
            get
            {
                return this.RecordCountNumberPerPageField;
            }
            set
            {
                this.RecordCountNumberPerPageField = value;
            }
        }

        [DataMember]
        public DateTime RegDt
        {
            get
            {
                return this.RegDtField;
            }
            set
            {
                this.RegDtField = value;
            }
        }

        [DataMember]
        public DateTime ChgDt
        {
            get
            {
                return this.ChgDtField;
            }
            set
            {
                this.ChgDtField = value;
            }
        }

        [DataMember]
        public string ReqSdbkNo
        {
            get
            {
                return this.ReqSdbkNoField;
            }
            set
            {
                this.ReqSdbkNoField = value;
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

        [DataMember]
        public Elmetro.Di.Api.Enum.HReqSdbkStatEnum ReqSdbkStat
        {
            get
            {
                return this.ReqSdbkStatField;
            }
            set
            {
                this.ReqSdbkStatField = value;
            }
        }

        [DataMember]
        public Elmetro.Di.Api.Enum.HReqSdbkTpEnum ReqSdbkTp
        {
            get
            {
                return this.ReqSdbkTpField;
            }
            set
            {
                this.ReqSdbkTpField = value;
            }
        }

        /// <summary>
        /// RpyReq, EmgyReq, ApndFile, ApndEform and RcvChrgpNm are declared out of alphabetical
        /// sequence, but their wire position is still set by name. Moving these blocks is harmless,
        /// whereas renaming a property changes its element name.
        /// </summary>
        [DataMember]
        public Elmetro.Di.Api.Enum.HRpyReqEnum RpyReq
        {
            get
            {
                return this.RpyReqField;
            }
            set
            {
                this.RpyReqField = value;
            }
        }

        [DataMember]
        public bool EmgyReq
        {
            get
            {
                return this.EmgyReqField;
            }
            set
            {
                this.EmgyReqField = value;
            }
        }

        [DataMember]
        public bool ApndFile
        {
            get
            {
                return this.ApndFileField;
            }
            set
            {
                this.ApndFileField = value;
            }
        }

        [DataMember]
        public bool ApndEform
        {
            get
            {
                return this.ApndEformField;
            }
            set
            {
                this.ApndEformField = value;
            }
        }

        [DataMember]
        public string RcvChrgpNm
        {
            get
            {
                return this.RcvChrgpNmField;
            }
            set
            {
                this.RcvChrgpNmField = value;
            }
        }

        [DataMember]
        public string ResrId
        {
            get
            {
                return this.ResrIdField;
            }
            set
            {
                this.ResrIdField = value;
            }
        }

        [DataMember]
        public string ResrVerNo
        {
            get
            {
                return this.ResrVerNoField;
            }
            set
            {
                this.ResrVerNoField = value;
            }
        }

        [DataMember]
        public string Rmk
        {
            get
            {
                return this.RmkField;
            }
            set
            {
                this.RmkField = value;
            }
        }

        [DataMember]
        public string Rpy
        {
            get
            {
                return this.RpyField;
            }
            set
            {
                this.RpyField = value;
            }
        }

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
        public Elmetro.Di.Api.Enum.HSmitTpEnum SmitTp
        {
            get
            {
                return this.SmitTpField;
            }
            set
            {
                this.SmitTpField = value;
            }
        }

        [DataMember]
        public string SmitTpCd
        {
            get
            {
                return this.SmitTpCdField;
            }
            set
            {
                this.SmitTpCdField = value;
            }
        }

        [DataMember]
        public string SndYadmId
        {
            get
            {
                return this.SndYadmIdField;
            }
            set
            {
                this.SndYadmIdField = value;
            }
        }

        [DataMember]
        public string SndYadmNm
        {
            get
            {
                return this.SndYadmNmField;
            }
            set
            {
                this.SndYadmNmField = value;
            }
        }

        /// <summary>
        /// TotalCount is stored on each record object, and this class never checks it against how
        /// many records were actually returned.
        /// </summary>
        [DataMember]
        public string TotalCount
        {
            get
            {
                return this.TotalCountField;
            }
            set
            {
                this.TotalCountField = value;
            }
        }

        /// <summary>
        /// VstTp is the last member in wire order, because V sorts after every other member name in
        /// this class.
        /// </summary>
        [DataMember]
        public Elmetro.Di.Api.Enum.HVstTpEnum VstTp
        {
            get
            {
                return this.VstTpField;
            }
            set
            {
                this.VstTpField = value;
            }
        }
    }
}
