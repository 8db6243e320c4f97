namespace Elmetro.Ef.Chuna.DocServices.TEST {
    using System.Data;
    
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.InteropServices.GuidAttribute("EE47BC9C-7BD7-4B66-AF89-A4AFBB1E73AC")]
    public class DocServiceClient : System.ServiceModel.ClientBase<Elmetro.Ef.Chuna.DocServices.TEST.IDocService>, Elmetro.Ef.Chuna.DocServices.TEST.IDocService {
        
        public DocServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string getServerType() {
            return base.Channel.getServerType();
        }
        
        public bool GetStdVldData(ref System.Data.DataSet dsData, ref string strErrMsg) {
            return base.Channel.GetStdVldData(ref dsData, ref strErrMsg);
        }
    }
}
