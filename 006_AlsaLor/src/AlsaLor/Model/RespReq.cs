using System;

namespace AlsaLor.Model
{
    /// <summary>
    /// 전자의뢰서 응답 COM
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("8DF6ADEB-43FE-3BB5-A7DC-AB39C96E67A5")]
    public class RespReq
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
        /// Req
        /// </summary>
        private Req req;
        /// <summary>
        /// Req
        /// </summary>
        public Req Req
        {
            get { return req; }
            set { req = value; }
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
        /// req 객체의 존재여부 
        /// </summary>
        /// <returns></returns>
        public int LenReq()
        {
            // Presence flag for the single Req: 1 if one is set, 0 if not. It reads the field
            // directly, which gives the same result as the property.
            if (req == null)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// 개체 소멸 및 COM에서 호출 할 수 있는 ReleaseReq 메서드
        /// </summary>
        public void Dispose()
        {
            // Disposing the response also disposes the contained Req and its children. The
            // reference is kept rather than nulled, so LenReq still returns 1 afterward. Any
            // caller still holding that Req will see its patient, disease and attachments already
            // cleared.
            if (req != null)
            {
                req.Dispose();
            }
        }
        #endregion
        #endregion
    }
}
