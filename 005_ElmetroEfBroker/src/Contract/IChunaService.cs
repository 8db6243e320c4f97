/*
 * Service contract implemented by ChunaService; when a call is forwarded, each operation name is
 * also passed to DocService.GetRestUrl as the REST path suffix.
 */
using System.Collections.Generic;
using System.ServiceModel;

namespace Elmetro.Ef.Broker.Contract
{
    /// <summary>
    /// 추나 서비스 계약 (Elmetro.Ef.Chuna의 ChunaServiceClient가 호출하는 그대로)
    /// </summary>
    [ServiceContract]
    public interface IChunaService
    {
        [OperationContract]
        string createChunaData(string ykiho, string json);

        [OperationContract]
        string deleteChunaData(string ykiho, string patJno, string diagDd, string insupTpCd, string acdtRcvNo);

        /// <summary>
        /// patJno comes before ykiho here, as in the client contract, so the order must match
        /// between the two.
        /// </summary>
        [OperationContract]
        string selectPatChunaCnt(string patJno, string ykiho, string diagYr, string insupTpCd, string acdtRcvNo);

        [OperationContract]
        string selectYadmChunaList(string ykiho, string patJno, string patNm, string diagYr, string patBth, string searchGubun, string insupTpCd, string acdtRcvNo, string diagDdFrom, string diagDdTo, string currentPage, string recordCountPerPage);

        [OperationContract]
        void SaveErrorLog(List<string> lstErrMsg);
    }
}
