namespace Elmetro.Di.Api.Model.Referral
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;

    [DebuggerStepThrough, GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), ComVisible(false), DataContract(Name="HReqSdbkSnd", Namespace="http://schemas.datacontract.org/2004/07/Elmetro.Di.Api.Model.Referral")]
    public class HReqSdbkSnd : IExtensibleDataObject
    {
        /// <summary>
        /// Without this object, elements unknown to this contract would be dropped when a received
        /// instance is serialized again. Its contents are opaque and handled only by the
        /// serializer.
        /// </summary>
        private ExtensionDataObject extensionDataField;
        /// <summary>
        /// The paging strings and RowNumber travel on each record, and nothing here converts them,
        /// so "10" and "010" are both stored exactly as given.
        /// </summary>
        private string CurrentPageNumberField;
        private string DeptCdField;
        private string DeptDtlCdField;
        private string DeptDtlNmField;
        private string DeptNmField;
        private string DrNmField;
        private string FomVerField;
        private string LcsNoField;
        /// <summary>
        /// PatBth is non-nullable, so a missing value reads as DateTime.MinValue, which a caller
        /// cannot tell apart from a sent value of that date.
        /// </summary>
        private DateTime PatBthField;
        /// <summary>
        /// PatGender and the other enum-typed fields travel as the enum member name. When the
        /// element is absent they default to the zero value of their enum.
        /// </summary>
        private Elmetro.Di.Api.Enum.HGenderEnum PatGenderField;
        private string PatNmField;
        private string PatTelNoField;
        /// <summary>
        /// The three numbered slots are separate fields rather than a list, and each Id and Nm
        /// field is independent. Slot 2 may hold an Id with a null Nm, and an unused slot is simply
        /// null. Serialized alphabetically they come out as RcvYadmId1, RcvYadmId2, RcvYadmId3,
        /// RcvYadmNm1, RcvYadmNm2, RcvYadmNm3, not as Id/Nm pairs.
        /// </summary>
        private string RcvYadmId1Field;
        private string RcvYadmId2Field;
        private string RcvYadmId3Field;
        private string RcvYadmNm1Field;
        private string RcvYadmNm2Field;
        private string RcvYadmNm3Field;
        private string RecordCountNumberPerPageField;
        /// <summary>
        /// RegDt and ChgDt carry their DateTime Kind onto the wire. A value from DateTime.Now and
        /// one from DateTime.UtcNow are written differently even for the same instant.
        /// </summary>
        private DateTime RegDtField;
        private DateTime ChgDtField;
        private string ReqSdbkNoField;
        private string ReqSdbkRlyNoField;
        /// <summary>
        /// ReqSdbkStat is a settable enum with no transition rule here, so any status can replace
        /// any other.
        /// </summary>
        private Elmetro.Di.Api.Enum.HReqSdbkStatEnum ReqSdbkStatField;
        private Elmetro.Di.Api.Enum.HReqSdbkTpEnum ReqSdbkTpField;
        private string ResrIdField;
        private string ResrVerNoField;
        private string RmkField;
        private string RpyField;
        private string RowNumberField;
        /// <summary>
        /// SmitTp and SmitTpCd are set separately and may disagree, because neither setter updates
        /// the other.
        /// </summary>
        private Elmetro.Di.Api.Enum.HSmitTpEnum SmitTpField;
        private string SmitTpCdField;
        private string SndYadmIdField;
        private string SndYadmNmField;
        private string TotalCountField;
        private Elmetro.Di.Api.Enum.HVstTpEnum VstTpField;
        /// <summary>
        /// SmePlc, like EmgyReq, ApndFile and ApndEform, is a bool that reads false when its
        /// element is missing.
        /// </summary>
        private bool SmePlcField;
        private Elmetro.Di.Api.Enum.HRpyReqEnum RpyReqField;
        private bool EmgyReqField;
        private bool ApndFileField;
        /// <summary>
        /// SndDeptCd and SndDeptNm exist only on this class. HReqSdbkRcv has SndYadmId and
        /// SndYadmNm but no SndDept members.
        /// </summary>
        private string SndDeptCdField;
        private string SndDeptNmField;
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
        /// The properties below are declared in an order that matches neither the fields nor the
        /// wire. The serializer writes ordinal alphabetical order, starting ApndEform, ApndFile,
        /// ChgDt, CurrentPageNumber, DeptCd. Elements received in a different order are not bound
        /// to their properties.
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

        /// <summary>
        /// Nothing here requires the slots to be filled in sequence, so RcvYadmId3 can be set while
        /// RcvYadmId1 stays null.
        /// </summary>
        [DataMember]
        public string RcvYadmId1
        {
            get
            {
                return this.RcvYadmId1Field;
            }
            set
            {
                this.RcvYadmId1Field = value;
            }
        }

        [DataMember]
        public string RcvYadmId2
        {
            get
            {
                return this.RcvYadmId2Field;
            }
            set
            {
                this.RcvYadmId2Field = value;
            }
        }

        [DataMember]
        public string RcvYadmId3
        {
            get
            {
                return this.RcvYadmId3Field;
            }
            set
            {
                this.RcvYadmId3Field = value;
            }
        }

        [DataMember]
        public string RcvYadmNm1
        {
            get
            {
                return this.RcvYadmNm1Field;
            }
            set
            {
                this.RcvYadmNm1Field = value;
            }
        }

        [DataMember]
        public string RcvYadmNm2
        {
            get
            {
                return this.RcvYadmNm2Field;
            }
            set
            {
                this.RcvYadmNm2Field = value;
            }
        }

        [DataMember]
        public string RcvYadmNm3
        {
            get
            {
                return this.RcvYadmNm3Field;
            }
            set
            {
                this.RcvYadmNm3Field = value;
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

        /// <summary>
        /// SndDeptCd, SndDeptNm, SmePlc, ApndFile, ApndEform, RpyReq and EmgyReq are declared after
        /// VstTp, but on the wire each lands at its alphabetical position. For example, SmePlc goes
        /// out just before SmitTp, and SndDeptCd and SndDeptNm go just before SndYadmId.
        /// </summary>
        [DataMember]
        public string SndDeptCd
        {
            get
            {
                return this.SndDeptCdField;
            }
            set
            {
                this.SndDeptCdField = value;
            }
        }

        [DataMember]
        public string SndDeptNm
        {
            get
            {
                return this.SndDeptNmField;
            }
            set
            {
                this.SndDeptNmField = value;
            }
        }

        [DataMember]
        public bool SmePlc
        {
            get
            {
                return this.SmePlcField;
            }
            set
            {
                this.SmePlcField = value;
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

        /// <summary>
        /// EmgyReq is the last property declared but not the last written. VstTp still closes the
        /// serialized element, because V sorts after every other member name.
        /// </summary>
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
    }
}
