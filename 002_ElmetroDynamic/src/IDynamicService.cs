/*
 * Client-side WCF contract with four operations: two JSON request calls that return strings,
 * GetStdVldData that fills a data set and error text by reference and returns success, and
 * SaveErrorLog that takes a list of messages.
 */
namespace Elmetro.Dynamic {
    [System.ServiceModel.ServiceContractAttribute()]
    public interface IDynamicService {
        
        [System.ServiceModel.OperationContractAttribute()]
        string requestData(string ykiho, string json);
        
        [System.ServiceModel.OperationContractAttribute()]
        string requestSimpleData(string json);
        
        [System.ServiceModel.OperationContractAttribute()]
        bool GetStdVldData(ref System.Data.DataSet dsData, ref string strErrMsg);
        
        [System.ServiceModel.OperationContractAttribute()]
        void SaveErrorLog(System.Collections.Generic.List<string> lstErrMsg);
    }
}
