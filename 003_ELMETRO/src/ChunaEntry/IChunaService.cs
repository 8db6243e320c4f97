/*
 * Client-side WCF contract for chuna data with the same five operations and signatures as the
 * broker's IChunaService: create from JSON, delete, count, paged list and error logging.
 */
using System.Collections.Generic;

namespace ELMETRO.ChunaEntry
{
    [System.ServiceModel.ServiceContractAttribute()]
    public interface IChunaService
    {
        [System.ServiceModel.OperationContractAttribute()]
        string createChunaData(string ykiho, string json);

        [System.ServiceModel.OperationContractAttribute()]
        string deleteChunaData(string ykiho, string patJno, string diagDd, string insupTpCd, string acdtRcvNo);

        /// <summary>
        /// Unlike the other operations, this one takes patJno before ykiho, so positional calls
        /// must keep that order.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        string selectPatChunaCnt(string patJno, string ykiho, string diagYr, string insupTpCd, string acdtRcvNo);

        [System.ServiceModel.OperationContractAttribute()]
        string selectYadmChunaList(string ykiho, string patJno, string patNm, string diagYr, string patBth, string searchGubun, string insupTpCd, string acdtRcvNo, string diagDdFrom, string diagDdTo, string currentPage, string recordCountPerPage);

        [System.ServiceModel.OperationContractAttribute()]
        void SaveErrorLog(List<string> lstErrMsg);
    }
}
