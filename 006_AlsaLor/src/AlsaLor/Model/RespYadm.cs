using System;

namespace AlsaLor.Model
{
    /// <summary>
    /// 의료기관 응답 COM
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("8EB77D45-4458-39E3-896F-C40ED5E369CD")]
    public class RespYadm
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
        /// 기관 리스트
        /// </summary>
        private Yadm[] yadms;
        /// <summary>
        /// 기관 리스트
        /// </summary>
        public Yadm[] Yadms
        {
            get { return yadms; }
            set { yadms = value; }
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
        /// valiErrs의 길이 체크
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
            // Uses the strict bound: with three errors, index 3 throws here.
            if (ValiErrs == null || ValiErrs.Length - 1 < pIndex)
            {
                throw new IndexOutOfRangeException();
            }
            return ValiErrs[pIndex];
        }

        /// <summary>
        /// 기관리스트의 length
        /// </summary>
        /// <returns></returns>
        public int LenYadms()
        {
            // Null yields 0, so COM loops over 0..LenYadms()-1 do nothing when no list was
            // returned.
            if (Yadms == null)
            {
                return 0;
            }
            else
            {
                return Yadms.Length;
            }
        }

        /// <summary>
        /// 기관 리스트
        /// </summary>
        /// <param name="pIndex"></param>
        /// <returns></returns>
        public Yadm GetYadm(int pIndex)
        {
            if (Yadms == null || Yadms.Length - 1 < pIndex)
            {
                throw new IndexOutOfRangeException();
            }
            return Yadms[pIndex];
        }

        #endregion
        #endregion
    }
}
