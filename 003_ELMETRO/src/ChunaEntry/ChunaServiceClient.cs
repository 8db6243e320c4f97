using System.Collections.Generic;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;
using Elmetro.Ef.Chuna.Properties;

namespace ELMETRO.ChunaEntry
{
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.InteropServices.GuidAttribute("798D7B92-EBF9-42BB-8A73-ADADC47DAE84")]
    public class ChunaServiceClient : System.ServiceModel.ClientBase<IChunaService>, IChunaService
    {
        public ChunaServiceClient()
        {
        }

        public ChunaServiceClient(string endpointConfigurationName) :
            base(endpointConfigurationName)
        {
        }

        public ChunaServiceClient(string endpointConfigurationName, string remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public ChunaServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public ChunaServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
            base(binding, remoteAddress)
        {
        }

        /// <summary>
        /// 전송할 진료비영수증 데이터를 생성하기 위한 함수
        /// </summary>
        /// <param name="ykiho"></param>
        /// <param name="json"></param>
        /// <returns></returns>
        public string createChunaData(string ykiho, string json)
        {
            return base.Channel.createChunaData(ykiho, json);
        }

        /// <summary>
        /// SSIS에서 처리결과 데이터를 되돌려줬을 때 호출하는 함수
        /// </summary>
        /// <param name="patJno"></param>
        /// <param name="ykiho"></param>
        /// <returns></returns>
        public string deleteChunaData(string ykiho, string patJno, string diagDd, string insupTpCd, string acdtRcvNo)
        {
            return base.Channel.deleteChunaData(ykiho, patJno, diagDd, insupTpCd, acdtRcvNo);
        }

        /// <summary>
        /// 진료비 관리 대상 자료유무 조회 서비스
        /// </summary>
        /// <param name="patJno"></param>
        /// <param name="ykiho"></param>
        /// <returns></returns>
        public string selectPatChunaCnt(string patJno, string ykiho, string diagYr, string insupTpCd, string acdtRcvNo)
        {
            return base.Channel.selectPatChunaCnt(patJno, ykiho, diagYr, insupTpCd, acdtRcvNo);
        }

        /// <summary>
        /// 진료비영수증관리 목록조회
        /// </summary>
        /// <param name="ykiho"></param>
        /// <param name="patJno"></param>
        /// <param name="patNm"></param>
        /// <param name="diagYr"></param>
        /// <param name="patBth"></param>
        /// <param name="searchGubun"></param>
        /// <param name="insupTpCd"></param>
        /// <param name="acdtRcvNo"></param>
        /// <param name="diagDdFrom"></param>
        /// <param name="diagDdTo"></param>
        /// <param name="currentPage"></param>
        /// <param name="recordCountPerPage"></param>
        /// <returns></returns>
        public string selectYadmChunaList(string ykiho, string patJno, string patNm, string diagYr, string patBth, string searchGubun, string insupTpCd, string acdtRcvNo, string diagDdFrom, string diagDdTo, string currentPage, string recordCountPerPage)
        {
            return base.Channel.selectYadmChunaList(ykiho, patJno, patNm, diagYr, patBth, searchGubun, insupTpCd, acdtRcvNo, diagDdFrom, diagDdTo, currentPage, recordCountPerPage);
        }

        /// <summary>
        /// 에러 로그 저장
        /// </summary>
        /// <param name="lstErrMsg"></param>
        public void SaveErrorLog(List<string> lstErrMsg)
        {
            base.Channel.SaveErrorLog(lstErrMsg);
        }
    }
}
