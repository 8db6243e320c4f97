/*
 * Wraps the result of a lookup that returns several ReqSdbkSnd records, together with a success
 * flag, error code, error message and an array of ValiErr details. Both arrays may be null, and
 * each Len method reports 0 in that case. COM callers can therefore loop from 0 to Len minus 1 and
 * fetch each item through the matching Get method instead of handling arrays directly.
 */
using AlsaLor.Enum;

namespace AlsaLor.Model
{
    /// <summary>
    /// 요청거리조회 모델
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("475C3C3D-38AF-33E3-ADC6-BD756678E475")]
    public class RespReqSdbkSnds
    {
        /// <summary>
        /// success, errCd and errMsg are set independently; nothing here clears the error fields
        /// when success is true or fills them when it is false.
        /// </summary>
        private bool success;
        private string errCd;
        private string errMsg;
        private ReqSdbkSnd[] reqSdbkSnds;
        private ValiErr[] valiErrs;

        /// <summary>
        /// 성공 여부
        /// </summary>
        public bool Success
        {
            get
            {
                return this.success;
            }
            set
            {
                this.success = value;
            }
        }

        /// <summary>
        /// 작성오류메시지
        /// </summary>
        public string ErrMsg
        {
            get
            {
                return this.errMsg;
            }
            set
            {
                this.errMsg = value;
            }
        }

        /// <summary>
        /// 요청거리조회
        /// </summary>
        public ReqSdbkSnd[] ReqSdbkSnds
        {
            get
            {
                return this.reqSdbkSnds;
            }
            set
            {
                this.reqSdbkSnds = value;
            }
        }

        /// <summary>
        /// 오류코드
        /// </summary>
        public string ErrCd
        {
            get
            {
                return this.errCd;
            }
            set
            {
                this.errCd = value;
            }
        }

        /// <summary>
        /// 오류 세부 설명
        /// </summary>
        public ValiErr[] ValiErrs
        {
            get
            {
                return this.valiErrs;
            }
            set
            {
                this.valiErrs = value;
            }
        }

        /// <summary>
        /// 오류 세부 설명 수
        /// </summary>
        /// <returns></returns>
        public int LenValiErrs()
        {
            // A null array counts as empty, so a response without validation details returns 0
            // rather than throwing.
            if (ValiErrs == null)
            {
                return 0;
            }
            return ValiErrs.Length;
        }

        /// <summary>
        /// 오류 세부 설명 조회
        /// </summary>
        /// <param name="pIndex">조회순번</param>
        /// <returns></returns>
        public ValiErr GetValiErr(int pIndex)
        {
            // Only the upper bound is checked here. With 2 details, index 2 gives 1 < 2 and throws
            // from this line. A negative index passes the guard, and the array access then throws
            // the same IndexOutOfRangeException.
            if (ValiErrs == null || ValiErrs.Length - 1 < pIndex)
            {
                throw new System.IndexOutOfRangeException();
            }

            return ValiErrs[pIndex];
        }

        /// <summary>
        /// 요청거리조회 수
        /// </summary>
        /// <returns></returns>
        public int LenReqSdbkSnds()
        {
            if (ReqSdbkSnds == null)
            {
                return 0;
            }
            return ReqSdbkSnds.Length;
        }

        /// <summary>
        /// 요청거리조회 조회
        /// </summary>
        /// <param name="pIndex">조회순번</param>
        /// <returns></returns>
        public ReqSdbkSnd GetReqSdbkSnd(int pIndex)
        {
            // Same guard as GetValiErr; while ReqSdbkSnds is null, every index throws, so callers
            // read LenReqSdbkSnds first.
            if (ReqSdbkSnds == null || ReqSdbkSnds.Length - 1 < pIndex)
            {
                throw new System.IndexOutOfRangeException();
            }
            return ReqSdbkSnds[pIndex];
        }

        /// <summary>
        /// 모델 메모리 해제
        /// </summary>
        public void Dispose()
        {
           
        }
    }
}
