/*
 * Service contract for the document relay service: document lookup, temporary document create,
 * update and delete, submission cancel, file downloads, request lists, review standard inquiries
 * and link lookups, plus validation data and error logging. Nearly all operations return a string;
 * GetStdVldData returns bool and SaveErrorLog returns nothing.
 */
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;

namespace Elmetro.Ef.Broker.Contract
{
    /// <summary>
    /// 문서중계 서비스 컨트렉 (DocService)
    /// </summary>
    [ServiceContract]
    public interface IDocService
    {
        /// <summary>
        /// Paging arguments are int here and in selectRSDocList, but strings in the other list
        /// operations.
        /// </summary>
        [OperationContract]
        string selectDocList(string ykiho, string rcvYr, string patNm, string patAge, string smitYn, string delYn,
                             string suplDataFomCd, string connYn, string rcvNo, string spSnoFrom, string spSnoTo, string hospRno, string smitDtFrom,
                             string smitDtTo, int currentPage, int recordCountPerPage);

        [OperationContract]
        string selectDoc(string ykiho, string docNo);

        /// <summary>
        /// createDoc, createTmpDoc and updateTmpDoc take the document as a JSON string, while the
        /// status, cancel and delete operations take only a document number.
        /// </summary>
        [OperationContract]
        string createDoc(string ykiho, string json);

        [OperationContract]
        string createTmpDoc(string ykiho, string json);

        [OperationContract]
        string updateTmpDoc(string ykiho, string json);

        [OperationContract]
        string updateTmpDocStat(string ykiho, string docNo);

        [OperationContract]
        string updateSmitDocCncl(string ykiho, string docNo);

        [OperationContract]
        string deleteTmpDoc(string ykiho, string docNo);

        /// <summary>
        /// Both download operations take their target path from the caller as downloadPath.
        /// </summary>
        [OperationContract]
        string downloadFile(string ykiho, string apndDataNo, string fileNo, string downloadPath);

        [OperationContract]
        string downRvStdInqFile(string apndGrpDocNo, string apndFileId, string downloadPath);

        /// <summary>
        /// Reports success as bool and returns the data set and error text through ref parameters,
        /// the same signature as in IDynamicService and the TEST IDocService.
        /// </summary>
        [OperationContract]
        bool GetStdVldData(ref DataSet dsData, ref string strErrMsg);

        /// <summary>
        /// Takes a list of messages and returns nothing; ChunaService's version passes the list to
        /// its log at ERROR level.
        /// </summary>
        [OperationContract]
        void SaveErrorLog(List<string> lstErrMsg);

        [OperationContract]
        string selectRevReqDocList(string reqGb, string insupTpCd, string ykiho, string rcvNo, string rcvYr, string ipatOpatTpCd, string spSnoFrom, string spSnoTo,
                                   string reRvRcvId, string reRvMgmtId, string currentPage, string recordCountPerPage);

        [OperationContract]
        string selectAsmReqDocList(string reqGb, string ykiho, string asmCzitmCd, string asmTgtYr, string exttOno, string patNm, string patBth, string quesID, string invtSno,
                                   string currentPage, string recordCountPerPage);

        [OperationContract]
        string selectDmtReqDocList(string reqGb, string ykiho, string patNm, string patJno, string patBth, string hospRno, string diagTpCd, string diagFrDd, string diagEndDd, string currentPage, string recordCountPerPage);

        [OperationContract]
        string selectDrgReqDocList(string reqGb, string ykiho, string ddType, string ddTypeFrom, string ddTypeTo, string rcvNo,
                                   string drgReqDataTpCd, string prsStat, string currentPage, string recordCountPerPage);

        [OperationContract]
        string selectNdrgAsmReqList(string ykiho, string asmYm, string rcvNo, string dmdNo, string spSno, string insupTpCd, string patNm,
                                    string hospRno, string smitYn, string currentPage, string recordCountPerPage);

        [OperationContract]
        string efomNtfcList(string reqDataNo, string ykiho, string ntfcTySym);

        [OperationContract]
        string updateReqDocStat(string ykiho, string reqDataNo);

        /// <summary>
        /// Takes no arguments; the TEST IDocService declares the same operation.
        /// </summary>
        [OperationContract]
        string getServerType();

        [OperationContract]
        string selectRvStdInqList(string openStDt, string openEdDt, string subject, string gubun1, string gubun2, string sysTpCd, string currentPage, string recordCountPerPage);

        [OperationContract]
        string selectRvStdInqDetail(string openDt, string seqNo, string matrSeqNo);

        [OperationContract]
        string selectRvStdInqFileList(string apndGrpDocNo);

        [OperationContract]
        string selectRSDocList(string ykiho, string sndRcvTp, string inqYkiho, string inqYadmNm, string reqSdbkTp, string reqDataNo,
                               string reqSdbkStat, string patNm, string patBirth, string patSex, string smitYn, string delYn,
                               string suplDataFomCd, string creDtFrom, string creDtTo, int currentPage, int recordCountPerPage);

        [OperationContract]
        string updateTmpDocReqSdbkNo(string ykiho, string docNo, string reqDataNo);

        /// <summary>
        /// selectLink and selectDocLink take a JSON string, and selectLinkList takes a single text
        /// argument.
        /// </summary>
        [OperationContract]
        string selectLink(string ykiho, string json);

        [OperationContract]
        string selectDocLink(string ykiho, string json);

        [OperationContract]
        string selectLinkList(string biztxt);
    }
}
