using System;

namespace AlsaLor.Model
{
    /// <summary>
    /// 지역별 기관 리스트 응답COM
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("5A97897B-2298-3B97-AE93-F1A71D7000D7")]
    public class RespSdbkYadmAddrCity
    {
        /// <summary>
        /// Entity
        /// </summary>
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
        /// 의뢰회신기관주소읍면동구분
        /// </summary>
        private SdbkYadmAddrCity[] sdbkYadmAddrCitys;
        /// <summary>
        /// 의뢰회신기관주소읍면동구분
        /// </summary>
        public SdbkYadmAddrCity[] SdbkYadmAddrCitys
        {
            get { return sdbkYadmAddrCitys; }
            set { sdbkYadmAddrCitys = value; }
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
            // Rejects any index past the last element. With Length 0, index 0 fails the check
            // because -1 < 0.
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
        public int LenSdbkYadmAddrCitys()
        {
            // Returns 0 for a null list, so an unsuccessful response with no list reads the same
            // as an empty result.
            if (SdbkYadmAddrCitys == null)
            {
                return 0;
            }
            else
            {
                return SdbkYadmAddrCitys.Length;
            }
        }

        /// <summary>
        /// 기관주소 읍/면/동 구분
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public SdbkYadmAddrCity GetSdbkYadmAddrCity(int index)
        {
            // This bound, Length < index, lets index == Length past the check, where the array
            // read throws IndexOutOfRangeException. It is looser than the ValiErrs bound in this
            // same class. Both paths end in the same exception type.
            if (SdbkYadmAddrCitys == null || SdbkYadmAddrCitys.Length < index)
            {
                throw new IndexOutOfRangeException();
            }
            return SdbkYadmAddrCitys[index];
        }
        #endregion
        #endregion

    }
}
