/*
 * Carries the response for a single Sdbk document: a success flag, error code and message, a
 * string value, the Sdbk itself and the ValiErr details. LenSdbk turns the single reference into a
 * 0-or-1 count, so COM callers can use the same Len-then-Get pattern as the array responses.
 * Dispose passes cleanup down to the held Sdbk.
 */
using AlsaLor.Enum;

namespace AlsaLor.Model
{
    /// <summary>
    /// 회송지시서응답 모델
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("A06BCFF4-EBED-3158-BF5C-F8C48C68E991")]
    public class RespSdbk
    {
        private bool success;
        /// <summary>
        /// stringValue is stored as given and is not derived from sdbk or from the success flag.
        /// </summary>
        private string stringValue;
        private string errMsg;
        private string errCd;
        private Sdbk sdbk;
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
        /// 응답 파일명
        /// </summary>
        public string StringValue
        {
            get
            {
                return this.stringValue;
            }
            set
            {
                this.stringValue = value;
            }
        }

        /// <summary>
        /// 오류 메시지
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
        /// 회송지시서
        /// </summary>
        public Sdbk Sdbk
        {
            get
            {
                return this.sdbk;
            }
            set
            {
                this.sdbk = value;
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
            // As in RespReqSdbkSnds, a null array or an index at or past Length throws here, and a
            // negative index throws from the array access itself.
            if (ValiErrs == null || ValiErrs.Length - 1 < pIndex)
            {
                throw new System.IndexOutOfRangeException();
            }

            return ValiErrs[pIndex];
        }

        /// <summary>
        /// 회송지시서 목록 수
        /// </summary>
        /// <returns></returns>
        public int LenSdbk()
        {
            // Returns 1 whenever Sdbk is non-null, whatever it holds; there is no index-based
            // getter, so the Sdbk property is read directly.
            if (this.Sdbk == null)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// 모델 메모리 해제
        /// </summary>
        public void Dispose()
        {
            // Delegates to Sdbk.Dispose, which releases the document's nested parts. The sdbk
            // reference itself stays set, so LenSdbk still returns 1 afterwards.
            if (sdbk != null)
            {
                sdbk.Dispose();
            }
        }
    }
}
