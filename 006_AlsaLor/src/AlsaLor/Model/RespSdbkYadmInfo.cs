using System;

namespace AlsaLor.Model
{
    /// <summary>
    /// 의뢰회신기관 상세정보 응답 COM
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("592F7A9A-F1CD-3B47-B3D0-FE9764E8EB93")]
    public class RespSdbkYadmInfo
    {
        #region Entity

        /// <summary>
        /// 성공여부
        /// </summary>
        private bool success;
        /// <summary>
        /// 성공여부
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
        /// 의뢰회신 기관 정보
        /// </summary>
        private SdbkYadmInfo sdbkYadmInfo;
        /// <summary>
        /// 의뢰회신 기관 정보
        /// </summary>
        public SdbkYadmInfo SdbkYadmInfo
        {
            get { return sdbkYadmInfo; }
            set { sdbkYadmInfo = value; }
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

        #region CustomMethod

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
            // Rejects indexes at or beyond Length. Negative values pass and throw from the array
            // access.
            if (ValiErrs == null || ValiErrs.Length - 1 < pIndex)
            {
                throw new IndexOutOfRangeException();
            }
            return ValiErrs[pIndex];
        }

        /// <summary>
        /// 의뢰회신 기관 정보의 결과 값이 존재하는지 체크
        /// </summary>
        /// <returns></returns>
        public int LenSdbkYadmInfo()
        {
            // Holds a single object rather than a list, so this returns 1 when it is present and 0
            // when it is not. There is no indexed accessor to match.
            if (SdbkYadmInfo == null)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }
        #endregion

        #endregion

    }
}
