namespace Elmetro.Di.Api.Model.Referral
{
    using Elmetro.Di.Api.Enum;
    using System.Runtime.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/Elmetro.Di.Api.Model.Referral", Name="HSdbk")]
    public class HSdbk : Elmetro.Di.Api.Model.Abstract.AbstractResource {
        
        private HApndFile[] ApndFilesField;
        
        private ChargingDoctor ChrgDrField;
        
        private bool CotntRstrcYnField;
        
        private bool DiagRcdApndYnField;
        
        private HDiagSdbkCliRsEnum DiagSdbkCliRsField;
        
        private HDiagSdbkNonCliRsEnum DiagSdbkNonCliRsField;
        
        private string DiagSdbkNonCliRsTxtField;
        
        private string EtcApndTxtField;
        
        private bool EtcApndYnField;
        
        private string EtcDlvrTxtField;
        
        private bool ImgApndYnField;
        
        private string PatStatDiagOpinTxtField;
        
        private Patient PtntField;
        
        private HYadm[] RcvYadmsField;
        
        private string ReqSdbkNoField;
        
        private HReqSdbkStatEnum ReqSdbkStatField;
        
        private HSdbkTpEnum SdbkTpField;
        
        private HSick SickField;
        
        private HDept SndDeptField;
        
        private HDept SndDeptDtlField;
        
        private HYadm SndYadmField;
        
        private bool TstRstApndYnField;
        
        private HVstTpEnum VstTpField;
        
        private string YadmIdField;

        private string FomVerField;

        private HDept RcvDeptField;

        private HDept RcvDeptDtlField;

        private HSdbkYadmTpEnum sdbkYadmTpField;

        private HVstTpEnum sdbkClinicTpField;

        private HSdbkReasonEnum[] sdbkReasonsField;

        private string sdbkReasonEtcTxtField;

        private bool drugCautionField;

        private string drugCautionTxtField;

        private bool comuDiseaseField;

        private string comuDiseaseTxtField;

        private HRpyReqEnum rpyReqField;

        private HInsured insuredField;

        private HReservation reservationField;

        private HPartner partnerField;

        private HEForm[] sendEFormsField;

        private string anmnHotmTxtField;

        private string famHistAlrgTxtField;

        private string tretExmHistTxtField;

        private bool dscSumApndYnField;

        private bool outInitApndYnField;

        private bool outProgApndYnField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public HApndFile[] ApndFiles {
            get {
                return this.ApndFilesField;
            }
            set {
                this.ApndFilesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public HDept RcvDept {
            get {
                return this.RcvDeptField;
            }
            set {
                this.RcvDeptField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public HDept RcvDeptDtl {
            get {
                return this.RcvDeptDtlField;
            }
            set {
                this.RcvDeptDtlField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public HSdbkYadmTpEnum SdbkYadmTp {
            get {
                return this.sdbkYadmTpField;
            }
            set {
                this.sdbkYadmTpField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public HVstTpEnum SdbkClinicTp {
            get {
                return this.sdbkClinicTpField;
            }
            set {
                this.sdbkClinicTpField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public HSdbkReasonEnum[] SdbkReasons {
            get {
                return this.sdbkReasonsField;
            }
            set {
                this.sdbkReasonsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SdbkReasonEtcTxt {
            get {
                return this.sdbkReasonEtcTxtField;
            }
            set {
                this.sdbkReasonEtcTxtField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DrugCaution {
            get {
                return this.drugCautionField;
            }
            set {
                this.drugCautionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrugCautionTxt {
            get {
                return this.drugCautionTxtField;
            }
            set {
                this.drugCautionTxtField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ComuDisease {
            get {
                return this.comuDiseaseField;
            }
            set {
                this.comuDiseaseField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ComuDiseaseTxt {
            get {
                return this.comuDiseaseTxtField;
            }
            set {
                this.comuDiseaseTxtField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public HRpyReqEnum RpyReq {
            get {
                return this.rpyReqField;
            }
            set {
                this.rpyReqField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public HInsured Insured {
            get {
                return this.insuredField;
            }
            set {
                this.insuredField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public HReservation Reservation {
            get {
                return this.reservationField;
            }
            set {
                this.reservationField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public HPartner Partner {
            get {
                return this.partnerField;
            }
            set {
                this.partnerField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public HEForm[] EForms {
            get {
                return this.sendEFormsField;
            }
            set {
                this.sendEFormsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AnmnHotmTxt {
            get {
                return this.anmnHotmTxtField;
            }
            set {
                this.anmnHotmTxtField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FamHistAlrgTxt {
            get {
                return this.famHistAlrgTxtField;
            }
            set {
                this.famHistAlrgTxtField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TretExmHistTxt {
            get {
                return this.tretExmHistTxtField;
            }
            set {
                this.tretExmHistTxtField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DscSumApndYn {
            get {
                return this.dscSumApndYnField;
            }
            set {
                this.dscSumApndYnField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OutInitApndYn {
            get {
                return this.outInitApndYnField;
            }
            set {
                this.outInitApndYnField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OutProgApndYn {
            get {
                return this.outProgApndYnField;
            }
            set {
                this.outProgApndYnField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ChargingDoctor ChrgDr {
            get {
                return this.ChrgDrField;
            }
            set {
                this.ChrgDrField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CotntRstrcYn {
            get {
                return this.CotntRstrcYnField;
            }
            set {
                this.CotntRstrcYnField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DiagRcdApndYn {
            get {
                return this.DiagRcdApndYnField;
            }
            set {
                this.DiagRcdApndYnField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HDiagSdbkCliRsEnum DiagSdbkCliRs {
            get {
                return this.DiagSdbkCliRsField;
            }
            set {
                this.DiagSdbkCliRsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HDiagSdbkNonCliRsEnum DiagSdbkNonCliRs {
            get {
                return this.DiagSdbkNonCliRsField;
            }
            set {
                this.DiagSdbkNonCliRsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DiagSdbkNonCliRsTxt {
            get {
                return this.DiagSdbkNonCliRsTxtField;
            }
            set {
                this.DiagSdbkNonCliRsTxtField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EtcApndTxt {
            get {
                return this.EtcApndTxtField;
            }
            set {
                this.EtcApndTxtField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EtcApndYn {
            get {
                return this.EtcApndYnField;
            }
            set {
                this.EtcApndYnField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EtcDlvrTxt {
            get {
                return this.EtcDlvrTxtField;
            }
            set {
                this.EtcDlvrTxtField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ImgApndYn {
            get {
                return this.ImgApndYnField;
            }
            set {
                this.ImgApndYnField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PatStatDiagOpinTxt {
            get {
                return this.PatStatDiagOpinTxtField;
            }
            set {
                this.PatStatDiagOpinTxtField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Patient Ptnt {
            get {
                return this.PtntField;
            }
            set {
                this.PtntField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HYadm[] RcvYadms {
            get {
                return this.RcvYadmsField;
            }
            set {
                this.RcvYadmsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReqSdbkNo {
            get {
                return this.ReqSdbkNoField;
            }
            set {
                this.ReqSdbkNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HReqSdbkStatEnum ReqSdbkStat {
            get {
                return this.ReqSdbkStatField;
            }
            set {
                this.ReqSdbkStatField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HSdbkTpEnum SdbkTp {
            get {
                return this.SdbkTpField;
            }
            set {
                this.SdbkTpField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HSick Sick {
            get {
                return this.SickField;
            }
            set {
                this.SickField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HDept SndDept {
            get {
                return this.SndDeptField;
            }
            set {
                this.SndDeptField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HDept SndDeptDtl {
            get {
                return this.SndDeptDtlField;
            }
            set {
                this.SndDeptDtlField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HYadm SndYadm {
            get {
                return this.SndYadmField;
            }
            set {
                this.SndYadmField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TstRstApndYn {
            get {
                return this.TstRstApndYnField;
            }
            set {
                this.TstRstApndYnField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HVstTpEnum VstTp {
            get {
                return this.VstTpField;
            }
            set {
                this.VstTpField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string YadmId {
            get {
                return this.YadmIdField;
            }
            set {
                this.YadmIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FomVer {
            get {
                return this.FomVerField;
            }
            set {
                this.FomVerField = value;
            }
        }
    }
}
