namespace Elmetro.Di.Api.Model.Referral
{
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HReq", Namespace="http://schemas.datacontract.org/2004/07/Elmetro.Di.Api.Model.Referral")]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class HReq : Elmetro.Di.Api.Model.Abstract.AbstractResource
    {
        private string AnmnHotmTxtField;

        private HApndFile[] ApndFilesField;

        private ChargingDoctor ChrgDrField;

        private bool CotntRstrcYnField;

        private bool DiagRcdApndYnField;

        private Elmetro.Di.Api.Enum.HDiagReqCliRsEnum DiagReqCliRsField;

        private string DiagReqCliRsTxtField;

        private Elmetro.Di.Api.Enum.HDiagReqNonCliRsEnum DiagReqNonCliRsField;

        private string DiagReqNonCliRsTxtField;

        private string EtcApndTxtField;

        private bool EtcApndYnField;

        private string EtcDlvrTxtField;

        private string FamHistAlrgTxtField;

        private bool ImgApndYnField;

        private Patient PatientInfoField;

        private Elmetro.Di.Api.Enum.HPtntCurStatEnum PtntCurStatField;

        private HYadm ReceivingInstitutionField;

        private string ReqRsTxtField;

        private string ReqSdbkNoField;

        private Elmetro.Di.Api.Enum.HReqSdbkStatEnum ReqSdbkStatField;

        private Elmetro.Di.Api.Enum.HRpyReqEnum ReplyRequestCodeField;

        private HSick SickField;

        private HDept SndDeptField;

        private HDept SndDeptDtlField;

        private HYadm SendingInstitutionField;

        private string TretExmHistTxtField;

        private bool TstRstApndYnField;

        private string InstitutionIdField;
        private string FormVersionField;
        private HDept RcvDeptField;
        private HDept ReceivingDepartmentDetailField;
        private Elmetro.Di.Api.Enum.HReqYadmTpEnum ReqYadmTpField;
        private Elmetro.Di.Api.Enum.HVstTpEnum VstTpField;
        private Elmetro.Di.Api.Enum.HReqReasonEnum[] ReqReasonsField;
        private string ReqReasonEtcTxtField;
        private bool DrugCautionField;
        private string DrugCautionTxtField;
        private bool ComuDiseaseField;
        private string ComuDiseaseTxtField;
        private Elmetro.Di.Api.Enum.HRpyReqEnum RpyReqField;
        private bool DscSumApndYnField;
        private bool OutInitApndYnField;
        private bool OutProgApndYnField;
        private HEForm[] EFormsField;
        private bool SpcCliYnField;
        private HInsured InsuredField;
        private HReservation ReservationField;
        private HPartner PartnerField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AnmnHotmTxt
        {
            get
            {
                return this.AnmnHotmTxtField;
            }
            set
            {
                this.AnmnHotmTxtField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public HApndFile[] ApndFiles
        {
            get
            {
                return this.ApndFilesField;
            }
            set
            {
                this.ApndFilesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ChargingDoctor ChrgDr
        {
            get
            {
                return this.ChrgDrField;
            }
            set
            {
                this.ChrgDrField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CotntRstrcYn
        {
            get
            {
                return this.CotntRstrcYnField;
            }
            set
            {
                this.CotntRstrcYnField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DiagRcdApndYn
        {
            get
            {
                return this.DiagRcdApndYnField;
            }
            set
            {
                this.DiagRcdApndYnField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Elmetro.Di.Api.Enum.HDiagReqCliRsEnum DiagReqCliRs
        {
            get
            {
                return this.DiagReqCliRsField;
            }
            set
            {
                this.DiagReqCliRsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DiagReqCliRsTxt
        {
            get
            {
                return this.DiagReqCliRsTxtField;
            }
            set
            {
                this.DiagReqCliRsTxtField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Elmetro.Di.Api.Enum.HDiagReqNonCliRsEnum DiagReqNonCliRs
        {
            get
            {
                return this.DiagReqNonCliRsField;
            }
            set
            {
                this.DiagReqNonCliRsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DiagReqNonCliRsTxt
        {
            get
            {
                return this.DiagReqNonCliRsTxtField;
            }
            set
            {
                this.DiagReqNonCliRsTxtField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EtcApndTxt
        {
            get
            {
                return this.EtcApndTxtField;
            }
            set
            {
                this.EtcApndTxtField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EtcApndYn
        {
            get
            {
                return this.EtcApndYnField;
            }
            set
            {
                this.EtcApndYnField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EtcDlvrTxt
        {
            get
            {
                return this.EtcDlvrTxtField;
            }
            set
            {
                this.EtcDlvrTxtField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FamHistAlrgTxt
        {
            get
            {
                return this.FamHistAlrgTxtField;
            }
            set
            {
                this.FamHistAlrgTxtField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ImgApndYn
        {
            get
            {
                return this.ImgApndYnField;
            }
            set
            {
                this.ImgApndYnField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name="Ptnt")]
        public Patient PatientInfo
        {
            get
            {
                return this.PatientInfoField;
            }
            set
            {
                this.PatientInfoField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Elmetro.Di.Api.Enum.HPtntCurStatEnum PtntCurStat
        {
            get
            {
                return this.PtntCurStatField;
            }
            set
            {
                this.PtntCurStatField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name="RcvYadm")]
        public HYadm ReceivingInstitution
        {
            get
            {
                return this.ReceivingInstitutionField;
            }
            set
            {
                this.ReceivingInstitutionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReqRsTxt
        {
            get
            {
                return this.ReqRsTxtField;
            }
            set
            {
                this.ReqRsTxtField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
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

        [System.Runtime.Serialization.DataMemberAttribute()]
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

        [System.Runtime.Serialization.DataMemberAttribute(Name="RpyReqCd")]
        public Elmetro.Di.Api.Enum.HRpyReqEnum ReplyRequestCode
        {
            get
            {
                return this.ReplyRequestCodeField;
            }
            set
            {
                this.ReplyRequestCodeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public HSick Sick
        {
            get
            {
                return this.SickField;
            }
            set
            {
                this.SickField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public HDept SndDept
        {
            get
            {
                return this.SndDeptField;
            }
            set
            {
                this.SndDeptField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public HDept SndDeptDtl
        {
            get
            {
                return this.SndDeptDtlField;
            }
            set
            {
                this.SndDeptDtlField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name="SndYadm")]
        public HYadm SendingInstitution
        {
            get
            {
                return this.SendingInstitutionField;
            }
            set
            {
                this.SendingInstitutionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TretExmHistTxt
        {
            get
            {
                return this.TretExmHistTxtField;
            }
            set
            {
                this.TretExmHistTxtField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TstRstApndYn
        {
            get
            {
                return this.TstRstApndYnField;
            }
            set
            {
                this.TstRstApndYnField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name="YadmId")]
        public string InstitutionId
        {
            get
            {
                return this.InstitutionIdField;
            }
            set
            {
                this.InstitutionIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name="FomVer")]
        public string FormVersion
        {
            get
            {
                return this.FormVersionField;
            }
            set
            {
                this.FormVersionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public HDept RcvDept
        {
            get
            {
                return this.RcvDeptField;
            }
            set
            {
                this.RcvDeptField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name="RcvDeptDtl")]
        public HDept ReceivingDepartmentDetail
        {
            get
            {
                return this.ReceivingDepartmentDetailField;
            }
            set
            {
                this.ReceivingDepartmentDetailField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Elmetro.Di.Api.Enum.HReqYadmTpEnum ReqYadmTp
        {
            get
            {
                return this.ReqYadmTpField;
            }
            set
            {
                this.ReqYadmTpField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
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

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Elmetro.Di.Api.Enum.HReqReasonEnum[] ReqReasons
        {
            get
            {
                return this.ReqReasonsField;
            }
            set
            {
                this.ReqReasonsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReqReasonEtcTxt
        {
            get
            {
                return this.ReqReasonEtcTxtField;
            }
            set
            {
                this.ReqReasonEtcTxtField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DrugCaution
        {
            get
            {
                return this.DrugCautionField;
            }
            set
            {
                this.DrugCautionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrugCautionTxt
        {
            get
            {
                return this.DrugCautionTxtField;
            }
            set
            {
                this.DrugCautionTxtField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ComuDisease
        {
            get
            {
                return this.ComuDiseaseField;
            }
            set
            {
                this.ComuDiseaseField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ComuDiseaseTxt
        {
            get
            {
                return this.ComuDiseaseTxtField;
            }
            set
            {
                this.ComuDiseaseTxtField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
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

        [System.Runtime.Serialization.DataMemberAttribute()]
        public HInsured Insured
        {
            get
            {
                return this.InsuredField;
            }
            set
            {
                this.InsuredField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public HReservation Reservation
        {
            get
            {
                return this.ReservationField;
            }
            set
            {
                this.ReservationField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public HPartner Partner
        {
            get
            {
                return this.PartnerField;
            }
            set
            {
                this.PartnerField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public HEForm[] EForms
        {
            get
            {
                return this.EFormsField;
            }
            set
            {
                this.EFormsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DscSumApndYn
        {
            get
            {
                return this.DscSumApndYnField;
            }
            set
            {
                this.DscSumApndYnField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OutInitApndYn
        {
            get
            {
                return this.OutInitApndYnField;
            }
            set
            {
                this.OutInitApndYnField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OutProgApndYn
        {
            get
            {
                return this.OutProgApndYnField;
            }
            set
            {
                this.OutProgApndYnField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SpcCliYn
        {
            get
            {
                return this.SpcCliYnField;
            }
            set
            {
                this.SpcCliYnField = value;
            }
        }
    }
}
