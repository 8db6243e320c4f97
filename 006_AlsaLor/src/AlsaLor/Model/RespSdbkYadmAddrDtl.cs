using System;

namespace AlsaLor.Model
{
    /// <summary>
    /// 읍면동 기관 리스트 응답COM
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("E3E7961A-E5B7-38EB-A353-7D1CD83DDF35")]
    public class RespSdbkYadmAddrDtl
    {
        /// <summary>
        /// Entity
        /// </summary>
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
        /// 의뢰회신기관주소상세
        /// </summary>
        private SdbkYadmAddrDtl[] sdbkYadmAddrDtls;
        /// <summary>
        /// 의뢰회신기관주소상세
        /// </summary>
        public SdbkYadmAddrDtl[] SdbkYadmAddrDtls
        {
            get { return sdbkYadmAddrDtls; }
            set { sdbkYadmAddrDtls = value; }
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
        /// Error 길이 체크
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
            // The strict bound, Length - 1 < pIndex, rejects pIndex == Length before any array
            // access.
            if (ValiErrs == null || ValiErrs.Length - 1 < pIndex)
            {
                throw new IndexOutOfRangeException();
            }
            return ValiErrs[pIndex];
        }

        /// <summary>
        /// 기관주소 읍/면/동 구분의 길이
        /// </summary>
        /// <returns></returns>
        public int LenSdbkYadmAddrDtls()
        {
            // A null list and an empty list both return 0.
            if (SdbkYadmAddrDtls == null)
            {
                return 0;
            }
            else
            {
                return SdbkYadmAddrDtls.Length;
            }
        }

        /// <summary>
        /// 기관주소 읍/면/동 구분
        /// </summary>
        /// <param name="pIndex"></param>
        /// <returns></returns>
        public SdbkYadmAddrDtl GetSdbkYadmAddrDtl(int pIndex)
        {
            // Negative indexes reach the array access, which throws the same exception type.
            if (SdbkYadmAddrDtls == null || SdbkYadmAddrDtls.Length - 1 < pIndex)
            {
                throw new IndexOutOfRangeException();
            }
            return SdbkYadmAddrDtls[pIndex];
        }
        #endregion

        #endregion
    }
}
