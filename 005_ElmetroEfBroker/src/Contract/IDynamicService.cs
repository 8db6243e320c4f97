/*
 * Service contract with the same four operations and signatures as the client-side
 * Elmetro.Dynamic.IDynamicService, including GetStdVldData with its ref data set and ref error
 * text.
 */
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;

namespace Elmetro.Ef.Broker.Contract
{
    /// <summary>
    /// 동적서비스 컨트렉 (DynamicService, 클라이언트: Elmetro.Dynamic.DynamicServiceClient)
    /// </summary>
    [ServiceContract]
    public interface IDynamicService
    {
        [OperationContract]
        string requestData(string ykiho, string json);

        [OperationContract]
        string requestSimpleData(string json);

        [OperationContract]
        bool GetStdVldData(ref DataSet dsData, ref string strErrMsg);

        [OperationContract]
        void SaveErrorLog(List<string> lstErrMsg);
    }
}
