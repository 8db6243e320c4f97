using System;

namespace AlsaLor.Model
{
    /// <summary>
    /// 진료과응답      
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("1EC5B148-7DA1-374F-B31D-8122852AC694")]
    public class RespDept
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
        /// 진료과리스트
        /// </summary>
        private Dept[] depts;
        /// <summary>
        /// 진료과리스트
        /// </summary>
        public Dept[] Depts
        {
            get { return depts; }
            set { depts = value; }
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

        #region Method   

        #region Custom Method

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
            // Rejects indexes at or beyond Length. With Length 0, every non-negative index throws
            // here.
            if (ValiErrs == null || ValiErrs.Length - 1 < pIndex)
            {
                throw new IndexOutOfRangeException();
            }
            return ValiErrs[pIndex];
        }

        /// <summary>
        /// 진료과리스트 길이
        /// </summary>
        /// <returns></returns>
        public int LenDepts()
        {
            // Null is treated as an empty department list.
            if (Depts == null)
            {
                return 0;
            }
            else
            {
                return Depts.Length;
            }
        }

        /// <summary>
        /// 진료과리스트
        /// </summary>
        /// <param name="pIndex"></param>
        /// <returns></returns>
        public Dept GetDept(int pIndex)
        {
            if (Depts == null || Depts.Length - 1 < pIndex)
            {
                throw new IndexOutOfRangeException();
            }
            return Depts[pIndex];
        }
        #endregion
        #endregion
        #endregion
    }
}
