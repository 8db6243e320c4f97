[System.Runtime.InteropServices.ComVisible(false)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
public class ServiceClient : System.ServiceModel.ClientBase<IService>, IService {
    
    public ServiceClient() {
    }
    
    public ServiceClient(string endpointConfigurationName) : 
            base(endpointConfigurationName) {
    }
    
    public ServiceClient(string endpointConfigurationName, string remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public ServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public ServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress) {
    }
    
    public void HClearToken() {
        base.Channel.HClearToken();
    }
    
    public bool HTest() {
        return base.Channel.HTest();
    }
    
    public Elmetro.Di.Api.Model.Response.HResp HServiceTest(string yadmId) {
        return base.Channel.HServiceTest(yadmId);
    }
    
    public Elmetro.Di.Api.Model.Response.HRespYadm HSrchReqRcvYadmList(string yadmId, string rcvYadmNm) {
        return base.Channel.HSrchReqRcvYadmList(yadmId, rcvYadmNm);
    }
    
    public Elmetro.Di.Api.Model.Response.HRespYadm HSrchReqRcvYadmList(string yadmId, string inqYkiho, string inqYadmNm, string smePlcYn, Elmetro.Di.Api.Enum.HRcvYadmTpEnum rcvYadmTp, Elmetro.Di.Api.Enum.HInsuredTpEnum insuredTp, string curPageNo) {
        return base.Channel.HSrchReqRcvYadmList(yadmId, inqYkiho, inqYadmNm, smePlcYn, rcvYadmTp, insuredTp, curPageNo);
    }
    
    public Elmetro.Di.Api.Model.Response.HRespSdbkYadmInfo HSrchSdbkYadmInfoList(string yadmId) {
        return base.Channel.HSrchSdbkYadmInfoList(yadmId);
    }
    
    public Elmetro.Di.Api.Model.Response.HRespSdbkYadmAddrCity HSrchSdbkYadmAddrCityList(string yadmId, string sidoCd) {
        return base.Channel.HSrchSdbkYadmAddrCityList(yadmId, sidoCd);
    }
    
    public Elmetro.Di.Api.Model.Response.HRespSdbkYadmAddrDtl HSrchSdbkYadmAddrDtlList(string yadmId, string cityNm) {
        return base.Channel.HSrchSdbkYadmAddrDtlList(yadmId, cityNm);
    }
    
    public Elmetro.Di.Api.Model.Response.HRespSdbkYadm HSrchSdbkYadmList(string yadmId, string rcvYadmId, string rcvYadmNm, string sidoCd, string sgguCd, string emdongNm, string emdongTp, string[] dgsbjtCd, string[] oftDivCd, Elmetro.Di.Api.Enum.HInsuredTpEnum insuredTp, bool clbtYn, string curPage) {
        return base.Channel.HSrchSdbkYadmList(yadmId, rcvYadmId, rcvYadmNm, sidoCd, sgguCd, emdongNm, emdongTp, dgsbjtCd, oftDivCd, insuredTp, clbtYn, curPage);
    }
    
    public Elmetro.Di.Api.Model.Response.HRespSick HSrchSickList(string yadmId, string sickSym, string fromCode, string toCode, string korNm, string engNm) {
        return base.Channel.HSrchSickList(yadmId, sickSym, fromCode, toCode, korNm, engNm);
    }
    
    public Elmetro.Di.Api.Model.Response.HRespReqSdbkSnds HSrchReqSdbkSndList(string yadmId, string yadmNm, string rcvYadmId, string rcvYadmNm, string sndRcvTpCd, string ptntNm, string ptntBth, string lcsNo, System.DateTime staDd, System.DateTime endDd, Elmetro.Di.Api.Enum.HReqSdbkStatEnum reqSdbkStat, Elmetro.Di.Api.Enum.HReqSdbkTpEnum reqSdbkTp, string creationPath, string reqSdbkNo, Elmetro.Di.Api.Enum.HSortStdEnum sortStd, string sndDeptCd, string smePlcYn, string apndFileYn, string apndEformYn, string curPageNo) {
        return base.Channel.HSrchReqSdbkSndList(yadmId, yadmNm, rcvYadmId, rcvYadmNm, sndRcvTpCd, ptntNm, ptntBth, lcsNo, staDd, endDd, reqSdbkStat, reqSdbkTp, creationPath, reqSdbkNo, sortStd, sndDeptCd, smePlcYn, apndFileYn, apndEformYn, curPageNo);
    }
    
    public Elmetro.Di.Api.Model.Response.HRespReqSdbkSnds HSrchReqSdbkSndList(string yadmId, string yadmNm, string rcvYadmId, string rcvYadmNm, string sndRcvTpCd, string ptntNm, string ptntBth, string lcsNo, System.DateTime staDd, System.DateTime endDd, Elmetro.Di.Api.Enum.HReqSdbkStatEnum reqSdbkStat, Elmetro.Di.Api.Enum.HReqSdbkTpEnum reqSdbkTp, string creationPath, string reqSdbkNo, Elmetro.Di.Api.Enum.HSortStdEnum sortStd, string curPageNo) {
        return base.Channel.HSrchReqSdbkSndList(yadmId, yadmNm, rcvYadmId, rcvYadmNm, sndRcvTpCd, ptntNm, ptntBth, lcsNo, staDd, endDd, reqSdbkStat, reqSdbkTp, creationPath, reqSdbkNo, sortStd, curPageNo);
    }
    
    public Elmetro.Di.Api.Model.Response.HRespReqSdbkRcvs HSrchReqSdbkRcvList(string yadmId, string yadmNm, string sndYadmId, string sndYadmNm, string sndRcvTpCd, string ptntNm, string ptntBth, string lcsNo, System.DateTime staDd, System.DateTime endDd, Elmetro.Di.Api.Enum.HReqSdbkStatEnum reqSdbkStat, Elmetro.Di.Api.Enum.HReqSdbkTpEnum reqSdbkTp, string creationPath, string reqSdbkNo, Elmetro.Di.Api.Enum.HSortStdEnum sortStd, string rcvChrgpNm, Elmetro.Di.Api.Enum.HRpyReqEnum rpyReq, string emgyReqYn, string apndFileYn, string apndEformYn, string curPageNo) {
        return base.Channel.HSrchReqSdbkRcvList(yadmId, yadmNm, sndYadmId, sndYadmNm, sndRcvTpCd, ptntNm, ptntBth, lcsNo, staDd, endDd, reqSdbkStat, reqSdbkTp, creationPath, reqSdbkNo, sortStd, rcvChrgpNm, rpyReq, emgyReqYn, apndFileYn, apndEformYn, curPageNo);
    }
    
    public Elmetro.Di.Api.Model.Response.HRespReqSdbkRcvs HSrchReqSdbkRcvList(string yadmId, string yadmNm, string sndYadmId, string sndYadmNm, string sndRcvTpCd, string ptntNm, string ptntBth, string lcsNo, System.DateTime staDd, System.DateTime endDd, Elmetro.Di.Api.Enum.HReqSdbkStatEnum reqSdbkStat, Elmetro.Di.Api.Enum.HReqSdbkTpEnum reqSdbkTp, string creationPath, string reqSdbkNo, Elmetro.Di.Api.Enum.HSortStdEnum sortStd, string curPageNo) {
        return base.Channel.HSrchReqSdbkRcvList(yadmId, yadmNm, sndYadmId, sndYadmNm, sndRcvTpCd, ptntNm, ptntBth, lcsNo, staDd, endDd, reqSdbkStat, reqSdbkTp, creationPath, reqSdbkNo, sortStd, curPageNo);
    }
    
    public Elmetro.Di.Api.Model.Response.HRespReqSdbkRcvs HSrchReqSdbkRcvListBySSN(string yadmNm, string ssn, string curPageNo) {
        return base.Channel.HSrchReqSdbkRcvListBySSN(yadmNm, ssn, curPageNo);
    }
    
    public Elmetro.Di.Api.Model.Response.HRespReqSdbkSnd HSrchReqSdbkSndById(string yadmId, string reqSdbkRlyNo) {
        return base.Channel.HSrchReqSdbkSndById(yadmId, reqSdbkRlyNo);
    }
    
    public Elmetro.Di.Api.Model.Response.HRespReqSdbkRcv HSrchReqSdbkRcvById(string yadmId, string reqSdbkRlyNo) {
        return base.Channel.HSrchReqSdbkRcvById(yadmId, reqSdbkRlyNo);
    }
    
    public Elmetro.Di.Api.Model.Response.HResp HUpdReqSdbkStat(string yadmId, Elmetro.Di.Api.Enum.HReqSdbkStatEnum reqSdbkStat, string rmk, string reqSdbkRlyNo, string ssn, Elmetro.Di.Api.Enum.HSndRcvTpEnum sndRcvTp, string rcvName) {
        return base.Channel.HUpdReqSdbkStat(yadmId, reqSdbkStat, rmk, reqSdbkRlyNo, ssn, sndRcvTp, rcvName);
    }
    
    public Elmetro.Di.Api.Model.Response.HResp HUpdReqSdbkRmk(string yadmId, string reqSdbkRlyNo, string rmk, Elmetro.Di.Api.Enum.HSndRcvTpEnum sndRcvTp, Elmetro.Di.Api.Enum.HReqSdbkStatEnum reqSdbkStat) {
        return base.Channel.HUpdReqSdbkRmk(yadmId, reqSdbkRlyNo, rmk, sndRcvTp, reqSdbkStat);
    }
    
    public Elmetro.Di.Api.Model.Response.HResp HUpdRpy(string yadmId, string reqSdbkRlyNo, string rpyTxt) {
        return base.Channel.HUpdRpy(yadmId, reqSdbkRlyNo, rpyTxt);
    }
    
    public Elmetro.Di.Api.Model.Response.HResp HChcInsu(string yadmId, string ssn) {
        return base.Channel.HChcInsu(yadmId, ssn);
    }
    
    public Elmetro.Di.Api.Model.Response.HRespDept HSrchDeptList(string yadmId, string detailYN) {
        return base.Channel.HSrchDeptList(yadmId, detailYN);
    }
    
    public Elmetro.Di.Api.Model.Response.HRespYadmStc HSrchYadmStc(string yadmId, System.DateTime staDd, System.DateTime endDd, Elmetro.Di.Api.Enum.HReqSdbkStatEnum reqSdbkStat) {
        return base.Channel.HSrchYadmStc(yadmId, staDd, endDd, reqSdbkStat);
    }
    
    public Elmetro.Di.Api.Model.Response.HRespYadmStc HSrchYadmStcByMonth(string yadmId, System.DateTime staDd, System.DateTime endDd, Elmetro.Di.Api.Enum.HReqSdbkStatEnum reqSdbkStat, string curPageNo) {
        return base.Channel.HSrchYadmStcByMonth(yadmId, staDd, endDd, reqSdbkStat, curPageNo);
    }
    
    public Elmetro.Di.Api.Model.Response.HRespYadmStc HSrchYadmStcByDay(string yadmId, System.DateTime srchDt, Elmetro.Di.Api.Enum.HReqSdbkStatEnum reqSdbkStat) {
        return base.Channel.HSrchYadmStcByDay(yadmId, srchDt, reqSdbkStat);
    }
    
    public Elmetro.Di.Api.Model.Response.HRespRankYadm HSrchRankYadm(string yadmId, string reqSend, string recpSnd, System.DateTime staDd, System.DateTime endDd) {
        return base.Channel.HSrchRankYadm(yadmId, reqSend, recpSnd, staDd, endDd);
    }
    
    public Elmetro.Di.Api.Model.Response.HResp HCntDupByDateAndSSN(string yadmId, System.DateTime dd, string ssn) {
        return base.Channel.HCntDupByDateAndSSN(yadmId, dd, ssn);
    }
    
    public Elmetro.Di.Api.Model.Response.HRespReqSdbkSnd HCreReq(string yadmId, Elmetro.Di.Api.Model.Referral.HReq req) {
        return base.Channel.HCreReq(yadmId, req);
    }
    
    public Elmetro.Di.Api.Model.Response.HRespReqSdbkSnd HUpdReq(string yadmId, Elmetro.Di.Api.Model.Referral.HReq req) {
        return base.Channel.HUpdReq(yadmId, req);
    }
    
    public Elmetro.Di.Api.Model.Response.HRespReqSdbkSnd HCreSdbk(string yadmId, Elmetro.Di.Api.Model.Referral.HSdbk sdbk) {
        return base.Channel.HCreSdbk(yadmId, sdbk);
    }
    
    public Elmetro.Di.Api.Model.Response.HRespReqSdbkSnd HUpdSdbk(string yadmId, Elmetro.Di.Api.Model.Referral.HSdbk sdbk) {
        return base.Channel.HUpdSdbk(yadmId, sdbk);
    }
    
    public Elmetro.Di.Api.Model.Response.HResp HDwnApndFileById(string yadmId, string fileNo, string dwnFullPth) {
        return base.Channel.HDwnApndFileById(yadmId, fileNo, dwnFullPth);
    }
    
    public Elmetro.Di.Api.Model.Response.HResp HDownload(string yadmId, string serverFilePath, string downloadPath) {
        return base.Channel.HDownload(yadmId, serverFilePath, downloadPath);
    }
    
    public Elmetro.Di.Api.Model.Response.HRespReq HSrchReqMngrId(string yadmId, string reqSdbkRlyNo) {
        return base.Channel.HSrchReqMngrId(yadmId, reqSdbkRlyNo);
    }
    
    public Elmetro.Di.Api.Model.Response.HRespSdbk HSrchSdbkMngrId(string yadmId, string reqSdbkRlyNo) {
        return base.Channel.HSrchSdbkMngrId(yadmId, reqSdbkRlyNo);
    }
    
    public Elmetro.Di.Api.Model.Response.HResp HVerifyYadm(string yadmId, string inqYadmId) {
        return base.Channel.HVerifyYadm(yadmId, inqYadmId);
    }
    
    public Elmetro.Di.Api.Model.Response.HRespYadmInfo HRespYadmInfo(string yadmId, string rcvYadmId) {
        return base.Channel.HRespYadmInfo(yadmId, rcvYadmId);
    }
    
    public Elmetro.Di.Api.Model.Response.HResp HOpenView(string yadmId, string key, string target) {
        return base.Channel.HOpenView(yadmId, key, target);
    }
    
    public Elmetro.Di.Api.Model.Response.HResp HOpenFileUpload() {
        return base.Channel.HOpenFileUpload();
    }
    
    public Elmetro.Di.Api.Model.Response.HResp HSrchRpyMngrId(string yadmId, string reqSdbkRlyNo) {
        return base.Channel.HSrchRpyMngrId(yadmId, reqSdbkRlyNo);
    }
}


namespace Elmetro.Di.Api.Model.HElement
{
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HHumanName", Namespace="http://schemas.datacontract.org/2004/07/Elmetro.Di.Api.Model.HElement")]
    public class HHumanName : System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string FamilyField;
        
        private string GivenField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Family {
            get {
                return this.FamilyField;
            }
            set {
                this.FamilyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Given {
            get {
                return this.GivenField;
            }
            set {
                this.GivenField = value;
            }
        }
    }
    
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HTelecom", Namespace="http://schemas.datacontract.org/2004/07/Elmetro.Di.Api.Model.HElement")]
    public class HTelecom : System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private Elmetro.Di.Api.Enum.HContactPointSystemEnum SystemField;
        
        private Elmetro.Di.Api.Enum.HContactPointUseEnum UseField;
        
        private string ValueField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Elmetro.Di.Api.Enum.HContactPointSystemEnum System {
            get {
                return this.SystemField;
            }
            set {
                this.SystemField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Elmetro.Di.Api.Enum.HContactPointUseEnum Use {
            get {
                return this.UseField;
            }
            set {
                this.UseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
}


namespace Elmetro.Di.Api.Model.Abstract
{
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AbstractResource", Namespace="http://schemas.datacontract.org/2004/07/Elmetro.Di.Api.Model.Abstract")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Elmetro.Di.Api.Model.Referral.HSick))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Elmetro.Di.Api.Model.Referral.ReferralStatistics))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Elmetro.Di.Api.Model.Referral.HReq))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Elmetro.Di.Api.Model.Referral.HApndFile))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Elmetro.Di.Api.Model.Referral.ChargingDoctor))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Elmetro.Di.Api.Model.Referral.Patient))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Elmetro.Di.Api.Model.Referral.HSdbk))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Elmetro.Di.Api.Model.Referral.HYadm))]
    public class AbstractResource : System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string IdField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
            }
        }
    }
}


namespace Elmetro.Di.Api.Model.Referral
{
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HYadm", Namespace="http://schemas.datacontract.org/2004/07/Elmetro.Di.Api.Model.Referral")]
    public class HYadm : Elmetro.Di.Api.Model.Abstract.AbstractResource {
        
        private string AddressField;
        
        private string CityField;
        
        private string CodeField;
        
        private string NameField;
        
        private string StateField;
        
        private string TelecomField;
        
        private string JongNmField;
        
        private string TelnoPlcCdField;
        
        private string TelRmkField;
        
        private string CurPageField;
        
        private string RowCntPerPageField;
        
        private string RowNoField;
        
        private string TotCntField;
        
        private Elmetro.Di.Api.Enum.HYadmTpEnum YadmTpEnumField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Address {
            get {
                return this.AddressField;
            }
            set {
                this.AddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string City {
            get {
                return this.CityField;
            }
            set {
                this.CityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Code {
            get {
                return this.CodeField;
            }
            set {
                this.CodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string State {
            get {
                return this.StateField;
            }
            set {
                this.StateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Telecom {
            get {
                return this.TelecomField;
            }
            set {
                this.TelecomField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string JongNm {
            get {
                return this.JongNmField;
            }
            set {
                this.JongNmField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TelnoPlcCd {
            get {
                return this.TelnoPlcCdField;
            }
            set {
                this.TelnoPlcCdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TelRmk {
            get {
                return this.TelRmkField;
            }
            set {
                this.TelRmkField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Elmetro.Di.Api.Enum.HYadmTpEnum YadmTpEnum {
            get {
                return this.YadmTpEnumField;
            }
            set {
                this.YadmTpEnumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurPage {
            get {
                return this.CurPageField;
            }
            set {
                this.CurPageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RowCntPerPage {
            get {
                return this.RowCntPerPageField;
            }
            set {
                this.RowCntPerPageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RowNo {
            get {
                return this.RowNoField;
            }
            set {
                this.RowNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TotCnt {
            get {
                return this.TotCntField;
            }
            set {
                this.TotCntField = value;
            }
        }
    }
    
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HSickBed", Namespace="http://schemas.datacontract.org/2004/07/Elmetro.Di.Api.Model.Referral")]
    public class HSickBed : Elmetro.Di.Api.Model.Abstract.AbstractResource {
        
        private string GninHigCntField;
        
        private string GninGnlCntField;
        
        private string SpatAduChdlCntField;
        
        private string SpatNbyCntField;
        
        private string PsydeptHigCntField;
        
        private string PsydeptGnlCntField;
        
        private string IsltnCntField;
        
        private string AsprCntField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GninHigCnt {
            get {
                return this.GninHigCntField;
            }
            set {
                this.GninHigCntField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GninGnlCnt {
            get {
                return this.GninGnlCntField;
            }
            set {
                this.GninGnlCntField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpatAduChdlCnt {
            get {
                return this.SpatAduChdlCntField;
            }
            set {
                this.SpatAduChdlCntField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpatNbyCnt {
            get {
                return this.SpatNbyCntField;
            }
            set {
                this.SpatNbyCntField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PsydeptHigCnt {
            get {
                return this.PsydeptHigCntField;
            }
            set {
                this.PsydeptHigCntField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PsydeptGnlCnt {
            get {
                return this.PsydeptGnlCntField;
            }
            set {
                this.PsydeptGnlCntField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IsltnCnt {
            get {
                return this.IsltnCntField;
            }
            set {
                this.IsltnCntField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AsprCnt {
            get {
                return this.AsprCntField;
            }
            set {
                this.AsprCntField = value;
            }
        }
    }
    
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HDiagnosisSubject", Namespace="http://schemas.datacontract.org/2004/07/Elmetro.Di.Api.Model.Referral")]
    public class HDiagnosisSubject : Elmetro.Di.Api.Model.Abstract.AbstractResource {
        
        private string DgsbjtCdField;
        
        private string DgsbjtNmField;
        
        private string TotCntField;
        
        private string SdrCntField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DgsbjtCd {
            get {
                return this.DgsbjtCdField;
            }
            set {
                this.DgsbjtCdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DgsbjtNm {
            get {
                return this.DgsbjtNmField;
            }
            set {
                this.DgsbjtNmField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TotCnt {
            get {
                return this.TotCntField;
            }
            set {
                this.TotCntField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SdrCnt {
            get {
                return this.SdrCntField;
            }
            set {
                this.SdrCntField = value;
            }
        }
    }
    
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HDoctor", Namespace="http://schemas.datacontract.org/2004/07/Elmetro.Di.Api.Model.Referral")]
    public class HDoctor : Elmetro.Di.Api.Model.Abstract.AbstractResource {
        
        private string DgsbjtCdField;
        
        private string DgsbjtNmField;
        
        private string TotCntField;
        
        private string SdrCntField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DgsbjtCd {
            get {
                return this.DgsbjtCdField;
            }
            set {
                this.DgsbjtCdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DgsbjtNm {
            get {
                return this.DgsbjtNmField;
            }
            set {
                this.DgsbjtNmField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TotCnt {
            get {
                return this.TotCntField;
            }
            set {
                this.TotCntField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SdrCnt {
            get {
                return this.SdrCntField;
            }
            set {
                this.SdrCntField = value;
            }
        }
    }
    
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HOutfit", Namespace="http://schemas.datacontract.org/2004/07/Elmetro.Di.Api.Model.Referral")]
    public class HOutfit : Elmetro.Di.Api.Model.Abstract.AbstractResource {
        
        private string CtCntField;
        
        private string MriCntField;
        
        private string UbangCntField;
        
        private string PetCntField;
        
        private string GammaCntField;
        
        private string CyberCntField;
        
        private string YangCntField;
        
        private string CheCntField;
        
        private string IngongCntField;
        
        private string ChoCntField;
        
        private string GolCntField;
        
        private string ConCTCntField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CtCnt {
            get {
                return this.CtCntField;
            }
            set {
                this.CtCntField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MriCnt {
            get {
                return this.MriCntField;
            }
            set {
                this.MriCntField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UbangCnt {
            get {
                return this.UbangCntField;
            }
            set {
                this.UbangCntField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PetCnt {
            get {
                return this.PetCntField;
            }
            set {
                this.PetCntField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GammaCnt {
            get {
                return this.GammaCntField;
            }
            set {
                this.GammaCntField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CyberCnt {
            get {
                return this.CyberCntField;
            }
            set {
                this.CyberCntField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string YangCnt {
            get {
                return this.YangCntField;
            }
            set {
                this.YangCntField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CheCnt {
            get {
                return this.CheCntField;
            }
            set {
                this.CheCntField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IngongCnt {
            get {
                return this.IngongCntField;
            }
            set {
                this.IngongCntField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChoCnt {
            get {
                return this.ChoCntField;
            }
            set {
                this.ChoCntField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GolCnt {
            get {
                return this.GolCntField;
            }
            set {
                this.GolCntField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ConCTCnt {
            get {
                return this.ConCTCntField;
            }
            set {
                this.ConCTCntField = value;
            }
        }
    }
    
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HSick", Namespace="http://schemas.datacontract.org/2004/07/Elmetro.Di.Api.Model.Referral")]
    public class HSick : Elmetro.Di.Api.Model.Abstract.AbstractResource {
        
        private string CodeField;
        
        private string EditNameField;
        
        private string EngNameField;
        
        private string KorNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Code {
            get {
                return this.CodeField;
            }
            set {
                this.CodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EditName {
            get {
                return this.EditNameField;
            }
            set {
                this.EditNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EngName {
            get {
                return this.EngNameField;
            }
            set {
                this.EngNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KorName {
            get {
                return this.KorNameField;
            }
            set {
                this.KorNameField = value;
            }
        }
    }
}
