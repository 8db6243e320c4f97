/*
 * WCF contract with two operations, a server type lookup and GetStdVldData, both declared with the
 * same signatures in the broker's IDocService.
 */
namespace Elmetro.Ef.Chuna.DocServices.TEST {
    using System.Data;
    
    
    [System.ServiceModel.ServiceContractAttribute()]
    public interface IDocService {
        
        [System.ServiceModel.OperationContractAttribute()]
        string getServerType();
        
        [System.ServiceModel.OperationContractAttribute()]
        bool GetStdVldData(ref System.Data.DataSet dsData, ref string strErrMsg);
    }
}
