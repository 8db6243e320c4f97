using System;

namespace AlsaLor.Model
{
    /// <summary>
    /// 의뢰회신접수 존재여부 응답COM
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("7B4636F9-6C25-3C46-97EE-0547083B7025")]
    public class RespReqSdbkRcvs
    {
        #region Entity
        /// <summary>
        /// 성공 여부
        /// </summary>
        private bool success;
        /// <summary>
        /// 성공 여부
        /// </summary>
        public bool Success
        {
            get { return success; }
            set { success = value; }
        }

        /// <summary>
        /// 오류메세지코드
        /// </summary>
        private string errCd;
        /// <summary>
        /// 오류메세지
        /// </summary>
        private string errMsg;
        /// <summary>
        /// 오류메세지
        /// </summary>
        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }

        /// <summary>
        /// 밸리데이션 결과값
        /// </summary>
        private ValiErr[] valiErrs;
        /// <summary>
        /// 밸리데이션 결과값
        /// </summary>
        public ValiErr[] ValiErrs
        {
            get { return valiErrs; }
            set { valiErrs = value; }
        }
        /// <summary>
        /// 의뢰회신 접수 리스트 
        /// </summary>
        private ReqSdbkRcv[] reqSdbkRcvs;
        /// <summary>
        /// 의뢰회신 접수 리스트 
        /// </summary>
        public ReqSdbkRcv[] ReqSdbkRcvs
        {
            get { return reqSdbkRcvs; }
            set { reqSdbkRcvs = value; }
        }

        /// <summary>
        /// 오류메세지코드
        /// </summary>
        public string ErrCd
        {
            get
            {
                return errCd;
            }
            set
            {
                errCd = value;
            }
        }
        #endregion
        #region Method      
        #region Custom Method

        /// <summary>
        /// error의 길이 체크
        /// </summary>
        /// <returns></returns>
        public int LenValiErrs()
        {
            if (ValiErrs == null)
            {
                return 0;
            }
            else
            {
                return ValiErrs.Length;
            }
        }

        /// <summary>
        /// 밸리데이션 결과값 가져오기
        /// </summary>
        /// <param name="pIndex"></param>
        /// <returns></returns>
        public ValiErr GetValiErr(int pIndex)
        {
            if (ValiErrs == null || ValiErrs.Length - 1 < pIndex)
            {
                throw new IndexOutOfRangeException();
            }
            return ValiErrs[pIndex];
        }

        /// <summary>
        /// 의뢰회신 접수 리스트의 length
        /// </summary>
        /// <returns></returns>
        public int LenReqSdbkRcvs()
        {
            // Returns 0 when no list was returned, for example on a failed lookup.
            if (ReqSdbkRcvs == null)
            {
                return 0;
            }
            else
            {
                return ReqSdbkRcvs.Length;
            }
        }

        /// <summary>
        /// 의뢰회신 접수 리스트 
        /// </summary>
        /// <param name="pIndex"></param>
        /// <returns></returns>
        public ReqSdbkRcv GetReqSdbkRcv(int pIndex)
        {
            // The guard mixes the ReqSdbkRcvs property with the reqSdbkRcvs field. Both refer to
            // the same storage, so the check behaves identically either way. The strict Length - 1
            // bound rejects pIndex == Length here.
            if (ReqSdbkRcvs == null || reqSdbkRcvs.Length - 1 < pIndex)
            {
                throw new IndexOutOfRangeException();
            }
            return ReqSdbkRcvs[pIndex];
        }

        /// <summary>
        /// 개체 소멸 및 COM에서 호출 할 수 있는 ReleaseResp 메서드
        /// </summary>
        public void Dispose()
        {
        }
        #endregion
        #endregion
    }
}
