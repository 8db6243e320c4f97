using System;

namespace AlsaLor.Model
{
    /// <summary>
    /// 질병분류표 응답 COM
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("59310E25-FC54-31E2-A6CC-062E31FA7C4A")]
    public class RespSick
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
        /// 질병분류표
        /// </summary>
        private Sick[] sicks;
        /// <summary>
        /// 질병분류표
        /// </summary>
        public Sick[] Sicks
        {
            get { return sicks; }
            set { sicks = value; }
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
            // The strict bound rejects pIndex == Length before access. Negative indexes throw from
            // the array access.
            if (ValiErrs == null || ValiErrs.Length - 1 < pIndex)
            {
                throw new IndexOutOfRangeException();
            }
            return ValiErrs[pIndex];
        }

        /// <summary>
        /// 질병분류표 length
        /// </summary>
        /// <returns></returns>
        public int LenSicks()
        {
            // Returns 0 for null as well as for an empty list.
            if (Sicks == null)
            {
                return 0;
            }
            else
            {
                return Sicks.Length;
            }
        }

        /// <summary>
        /// 질병분류표 리스트
        /// </summary>
        /// <param name="pIndex"></param>
        /// <returns></returns>
        public Sick GetSick(int pIndex)
        {
            // Negative indexes are caught by the array access, with the same exception type.
            if (Sicks == null || Sicks.Length - 1 < pIndex)
            {
                throw new IndexOutOfRangeException();
            }
            return Sicks[pIndex];
        }
        #endregion
        #endregion
    }
}
