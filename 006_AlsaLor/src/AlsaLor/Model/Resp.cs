using System;

namespace AlsaLor.Model
{
    /// <summary>
    /// Generic COM response that carries a success flag, one string, int or bool result value, an
    /// error code and message, and validation errors. The fixed Guid pins the COM class identity.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("0544972B-8CD6-3792-9DD3-7D79241ECCAF")]
    public class Resp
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
        /// 문자값
        /// </summary>
        private string stringValue;
        /// <summary>
        /// 문자값
        /// </summary>
        public string StringValue
        {
            get { return stringValue; }
            set { stringValue = value; }
        }

        /// <summary>
        /// 정수값
        /// </summary>
        private int intValue;
        /// <summary>
        /// 정수값
        /// </summary>
        public int IntValue
        {
            get { return intValue; }
            set { intValue = value; }
        }

        /// <summary>
        ///  참/거짓
        /// </summary>
        private bool boolValue;
        /// <summary>
        ///  참/거짓
        /// </summary>
        public bool BoolValue
        {
            get { return boolValue; }
            set { boolValue = value; }
        }

        /// <summary>
        /// 오류메세지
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

        /// <summary>
        /// 개체 소멸 및 COM에서 호출 할 수 있는 ReleaseResp
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// valiErrs의 길이 체크
        /// </summary>
        /// <returns></returns>
        public int LenValiErrs()
        {
            // Null is reported as 0 so that COM clients can loop from 0 to LenValiErrs() - 1
            // without a null check of their own.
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
            // The bound Length - 1 < pIndex correctly rejects pIndex == Length. For Length 2,
            // indexes 0 and 1 pass and 2 throws. A negative index is not caught here and throws
            // from the array access.
            if (ValiErrs == null || ValiErrs.Length - 1 < pIndex)
            {
                throw new IndexOutOfRangeException();
            }
            return ValiErrs[pIndex];
        }

        /// <summary>
        /// 생성자
        /// </summary>
        public Resp()
        {
        }

    }
}
