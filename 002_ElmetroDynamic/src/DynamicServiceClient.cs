namespace Elmetro.Dynamic {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.Runtime.InteropServices.GuidAttribute("47E52CCA-52D6-4942-A76E-765049C6DDE8")]
    public class DynamicServiceClient : System.ServiceModel.ClientBase<IDynamicService>, IDynamicService {
        
        public DynamicServiceClient() {
        }
        
        public DynamicServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public DynamicServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DynamicServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DynamicServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string requestData(string ykiho, string json) {
            return base.Channel.requestData(ykiho, json);
        }
        
        public string requestSimpleData(string json) {
            return base.Channel.requestSimpleData(json);
        }
        
        public bool GetStdVldData(ref System.Data.DataSet dsData, ref string strErrMsg) {
            return base.Channel.GetStdVldData(ref dsData, ref strErrMsg);
        }
        
        public void SaveErrorLog(System.Collections.Generic.List<string> lstErrMsg) {
            base.Channel.SaveErrorLog(lstErrMsg);
        }
    }
}
