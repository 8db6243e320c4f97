#pragma warning disable 1591

using System;
using System.Runtime.InteropServices;
using System.ServiceModel;

using Elmetro.Di.Api.Enum;
using Elmetro.Di.Api.Model.Referral;
using Elmetro.Di.Api.Model.Response;

[ComVisible(false)]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[ServiceContract(Namespace = "http://referral.example/rm", ConfigurationName = "IService")]
public interface IService
{
    [OperationContract(Action = "http://referral.example/rm/IService/HClearToken", ReplyAction = "http://referral.example/rm/IService/HClearTokenResponse")]
    void HClearToken();

    [OperationContract(Action = "http://referral.example/rm/IService/HTest", ReplyAction = "http://referral.example/rm/IService/HTestResponse")]
    bool HTest();

    [OperationContract(Action = "http://referral.example/rm/IService/HServiceTest", ReplyAction = "http://referral.example/rm/IService/HServiceTestResponse")]
    HResp HServiceTest(string yadmId);

    [OperationContract(Action = "http://referral.example/rm/IService/HSrchReqRcvYadmList", ReplyAction = "http://referral.example/rm/IService/HSrchReqRcvYadmListResponse", Name = "HSrchReqRcvYadmList")]
    HRespYadm HSrchReqRcvYadmList(string yadmId, string rcvYadmNm);

    [OperationContract(Action = "http://referral.example/rm/IService/HSrchReqRcvYadmList1", ReplyAction = "http://referral.example/rm/IService/HSrchReqRcvYadmList1Response", Name = "HSrchReqRcvYadmList1")]
    HRespYadm HSrchReqRcvYadmList(string yadmId, string inqYkiho, string inqYadmNm, string smePlcYn, HRcvYadmTpEnum rcvYadmTp, HInsuredTpEnum insuredTp, string curPageNo);

    [OperationContract(Action = "http://referral.example/rm/IService/HSrchSdbkYadmInfoList", ReplyAction = "http://referral.example/rm/IService/HSrchSdbkYadmInfoListResponse")]
    HRespSdbkYadmInfo HSrchSdbkYadmInfoList(string yadmId);

    [OperationContract(Action = "http://referral.example/rm/IService/HSrchSdbkYadmAddrCityList", ReplyAction = "http://referral.example/rm/IService/HSrchSdbkYadmAddrCityListResponse")]
    HRespSdbkYadmAddrCity HSrchSdbkYadmAddrCityList(string yadmId, string sidoCd);

    [OperationContract(Action = "http://referral.example/rm/IService/HSrchSdbkYadmAddrDtlList", ReplyAction = "http://referral.example/rm/IService/HSrchSdbkYadmAddrDtlListResponse")]
    HRespSdbkYadmAddrDtl HSrchSdbkYadmAddrDtlList(string yadmId, string cityNm);

    [OperationContract(Action = "http://referral.example/rm/IService/HSrchSdbkYadmList", ReplyAction = "http://referral.example/rm/IService/HSrchSdbkYadmListResponse")]
    HRespSdbkYadm HSrchSdbkYadmList(string yadmId, string rcvYadmId, string rcvYadmNm, string sidoCd, string sgguCd, string emdongNm, string emdongTp, string[] dgsbjtCd, string[] oftDivCd, HInsuredTpEnum insuredTp, bool clbtYn, string curPage);

    [OperationContract(Action = "http://referral.example/rm/IService/HSrchSickList", ReplyAction = "http://referral.example/rm/IService/HSrchSickListResponse")]
    HRespSick HSrchSickList(string yadmId, string sickSym, string fromCode, string toCode, string korNm, string engNm);

    [OperationContract(Action = "http://referral.example/rm/IService/HSrchReqSdbkSndList", ReplyAction = "http://referral.example/rm/IService/HSrchReqSdbkSndListResponse", Name = "HSrchReqSdbkSndList")]
    HRespReqSdbkSnds HSrchReqSdbkSndList(string yadmId, string yadmNm, string rcvYadmId, string rcvYadmNm, string sndRcvTpCd, string ptntNm, string ptntBth, string lcsNo, DateTime staDd, DateTime endDd, HReqSdbkStatEnum reqSdbkStat, HReqSdbkTpEnum reqSdbkTp, string creationPath, string reqSdbkNo, HSortStdEnum sortStd, string sndDeptCd, string smePlcYn, string apndFileYn, string apndEformYn, string curPageNo);

    [OperationContract(Action = "http://referral.example/rm/IService/HSrchReqSdbkSndList1", ReplyAction = "http://referral.example/rm/IService/HSrchReqSdbkSndList1Response", Name = "HSrchReqSdbkSndList1")]
    HRespReqSdbkSnds HSrchReqSdbkSndList(string yadmId, string yadmNm, string rcvYadmId, string rcvYadmNm, string sndRcvTpCd, string ptntNm, string ptntBth, string lcsNo, DateTime staDd, DateTime endDd, HReqSdbkStatEnum reqSdbkStat, HReqSdbkTpEnum reqSdbkTp, string creationPath, string reqSdbkNo, HSortStdEnum sortStd, string curPageNo);

    [OperationContract(Action = "http://referral.example/rm/IService/HSrchReqSdbkRcvList", ReplyAction = "http://referral.example/rm/IService/HSrchReqSdbkRcvListResponse", Name = "HSrchReqSdbkRcvList")]
    HRespReqSdbkRcvs HSrchReqSdbkRcvList(string yadmId, string yadmNm, string sndYadmId, string sndYadmNm, string sndRcvTpCd, string ptntNm, string ptntBth, string lcsNo, DateTime staDd, DateTime endDd, HReqSdbkStatEnum reqSdbkStat, HReqSdbkTpEnum reqSdbkTp, string creationPath, string reqSdbkNo, HSortStdEnum sortStd, string rcvChrgpNm, HRpyReqEnum rpyReq, string emgyReqYn, string apndFileYn, string apndEformYn, string curPageNo);

    [OperationContract(Action = "http://referral.example/rm/IService/HSrchReqSdbkRcvList1", ReplyAction = "http://referral.example/rm/IService/HSrchReqSdbkRcvList1Response", Name = "HSrchReqSdbkRcvList1")]
    HRespReqSdbkRcvs HSrchReqSdbkRcvList(string yadmId, string yadmNm, string sndYadmId, string sndYadmNm, string sndRcvTpCd, string ptntNm, string ptntBth, string lcsNo, DateTime staDd, DateTime endDd, HReqSdbkStatEnum reqSdbkStat, HReqSdbkTpEnum reqSdbkTp, string creationPath, string reqSdbkNo, HSortStdEnum sortStd, string curPageNo);

    [OperationContract(Action = "http://referral.example/rm/IService/HSrchReqSdbkRcvListBySSN", ReplyAction = "http://referral.example/rm/IService/HSrchReqSdbkRcvListBySSNResponse")]
    HRespReqSdbkRcvs HSrchReqSdbkRcvListBySSN(string yadmNm, string ssn, string curPageNo);

    [OperationContract(Action = "http://referral.example/rm/IService/HSrchReqSdbkSndById", ReplyAction = "http://referral.example/rm/IService/HSrchReqSdbkSndByIdResponse")]
    HRespReqSdbkSnd HSrchReqSdbkSndById(string yadmId, string reqSdbkRlyNo);

    [OperationContract(Action = "http://referral.example/rm/IService/HSrchReqSdbkRcvById", ReplyAction = "http://referral.example/rm/IService/HSrchReqSdbkRcvByIdResponse")]
    HRespReqSdbkRcv HSrchReqSdbkRcvById(string yadmId, string reqSdbkRlyNo);

    [OperationContract(Action = "http://referral.example/rm/IService/HUpdReqSdbkStat", ReplyAction = "http://referral.example/rm/IService/HUpdReqSdbkStatResponse")]
    HResp HUpdReqSdbkStat(string yadmId, HReqSdbkStatEnum reqSdbkStat, string rmk, string reqSdbkRlyNo, string ssn, HSndRcvTpEnum sndRcvTp, string rcvName);

    [OperationContract(Action = "http://referral.example/rm/IService/HUpdReqSdbkRmk", ReplyAction = "http://referral.example/rm/IService/HUpdReqSdbkRmkResponse")]
    HResp HUpdReqSdbkRmk(string yadmId, string reqSdbkRlyNo, string rmk, HSndRcvTpEnum sndRcvTp, HReqSdbkStatEnum reqSdbkStat);

    [OperationContract(Action = "http://referral.example/rm/IService/HUpdRpy", ReplyAction = "http://referral.example/rm/IService/HUpdRpyResponse")]
    HResp HUpdRpy(string yadmId, string reqSdbkRlyNo, string rpyTxt);

    [OperationContract(Action = "http://referral.example/rm/IService/HChcInsu", ReplyAction = "http://referral.example/rm/IService/HChcInsuResponse")]
    HResp HChcInsu(string yadmId, string ssn);

    [OperationContract(Action = "http://referral.example/rm/IService/HSrchDeptList", ReplyAction = "http://referral.example/rm/IService/HSrchDeptListResponse")]
    HRespDept HSrchDeptList(string yadmId, string detailYN);

    [OperationContract(Action = "http://referral.example/rm/IService/HSrchYadmStc", ReplyAction = "http://referral.example/rm/IService/HSrchYadmStcResponse")]
    HRespYadmStc HSrchYadmStc(string yadmId, DateTime staDd, DateTime endDd, HReqSdbkStatEnum reqSdbkStat);

    [OperationContract(Action = "http://referral.example/rm/IService/HSrchYadmStcByMonth", ReplyAction = "http://referral.example/rm/IService/HSrchYadmStcByMonthResponse")]
    HRespYadmStc HSrchYadmStcByMonth(string yadmId, DateTime staDd, DateTime endDd, HReqSdbkStatEnum reqSdbkStat, string curPageNo);

    [OperationContract(Action = "http://referral.example/rm/IService/HSrchYadmStcByDay", ReplyAction = "http://referral.example/rm/IService/HSrchYadmStcByDayResponse")]
    HRespYadmStc HSrchYadmStcByDay(string yadmId, DateTime srchDt, HReqSdbkStatEnum reqSdbkStat);

    [OperationContract(Action = "http://referral.example/rm/IService/HSrchRankYadm", ReplyAction = "http://referral.example/rm/IService/HSrchRankYadmResponse")]
    HRespRankYadm HSrchRankYadm(string yadmId, string reqSend, string recpSnd, DateTime staDd, DateTime endDd);

    [OperationContract(Action = "http://referral.example/rm/IService/HCntDupByDateAndSSN", ReplyAction = "http://referral.example/rm/IService/HCntDupByDateAndSSNResponse")]
    HResp HCntDupByDateAndSSN(string yadmId, DateTime dd, string ssn);

    [OperationContract(Action = "http://referral.example/rm/IService/HCreReq", ReplyAction = "http://referral.example/rm/IService/HCreReqResponse")]
    HRespReqSdbkSnd HCreReq(string yadmId, HReq req);

    [OperationContract(Action = "http://referral.example/rm/IService/HUpdReq", ReplyAction = "http://referral.example/rm/IService/HUpdReqResponse")]
    HRespReqSdbkSnd HUpdReq(string yadmId, HReq req);

    [OperationContract(Action = "http://referral.example/rm/IService/HCreSdbk", ReplyAction = "http://referral.example/rm/IService/HCreSdbkResponse")]
    HRespReqSdbkSnd HCreSdbk(string yadmId, HSdbk sdbk);

    [OperationContract(Action = "http://referral.example/rm/IService/HUpdSdbk", ReplyAction = "http://referral.example/rm/IService/HUpdSdbkResponse")]
    HRespReqSdbkSnd HUpdSdbk(string yadmId, HSdbk sdbk);

    [OperationContract(Action = "http://referral.example/rm/IService/HDwnApndFileById", ReplyAction = "http://referral.example/rm/IService/HDwnApndFileByIdResponse")]
    HResp HDwnApndFileById(string yadmId, string fileNo, string dwnFullPth);

    [OperationContract(Action = "http://referral.example/rm/IService/HDownload", ReplyAction = "http://referral.example/rm/IService/HDownloadResponse")]
    HResp HDownload(string yadmId, string serverFilePath, string downloadPath);

    [OperationContract(Action = "http://referral.example/rm/IService/HSrchReqMngrId", ReplyAction = "http://referral.example/rm/IService/HSrchReqMngrIdResponse")]
    HRespReq HSrchReqMngrId(string yadmId, string reqSdbkRlyNo);

    [OperationContract(Action = "http://referral.example/rm/IService/HSrchSdbkMngrId", ReplyAction = "http://referral.example/rm/IService/HSrchSdbkMngrIdResponse")]
    HRespSdbk HSrchSdbkMngrId(string yadmId, string reqSdbkRlyNo);

    [OperationContract(Action = "http://referral.example/rm/IService/HVerifyYadm", ReplyAction = "http://referral.example/rm/IService/HVerifyYadmResponse")]
    HResp HVerifyYadm(string yadmId, string inqYadmId);

    [OperationContract(Action = "http://referral.example/rm/IService/HRespYadmInfo", ReplyAction = "http://referral.example/rm/IService/HRespYadmInfoResponse")]
    Elmetro.Di.Api.Model.Response.HRespYadmInfo HRespYadmInfo(string yadmId, string rcvYadmId);

    [OperationContract(Action = "http://referral.example/rm/IService/HOpenView", ReplyAction = "http://referral.example/rm/IService/HOpenViewResponse")]
    HResp HOpenView(string yadmId, string key, string target);

    [OperationContract(Action = "http://referral.example/rm/IService/HOpenFileUpload", ReplyAction = "http://referral.example/rm/IService/HOpenFileUploadResponse")]
    HResp HOpenFileUpload();

    [OperationContract(Action = "http://referral.example/rm/IService/HSrchRpyMngrId", ReplyAction = "http://referral.example/rm/IService/HSrchRpyMngrIdResponse")]
    HResp HSrchRpyMngrId(string yadmId, string reqSdbkRlyNo);
}

namespace Elmetro.Di.Api.Enum
{
    using System.Runtime.Serialization;

    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "HContactPointSystemEnum", Namespace = "http://schemas.datacontract.org/2004/07/Elmetro.Di.Api.Enum")]
    public enum HContactPointSystemEnum : int
    {
        [EnumMember]
        Phone = 0,

        [EnumMember]
        Fax = 1,

        [EnumMember]
        Email = 2,

        [EnumMember]
        Pager = 3,

        [EnumMember]
        Url = 4,

        [EnumMember]
        Sms = 5,

        [EnumMember]
        Other = 6,
    }
}

#pragma warning restore 1591
