using Newtonsoft.Json;
using System;
using System.Runtime.InteropServices;

namespace Elmetro.Di.Api.Model.Response
{
    /// <summary>
    /// COM-visible through an AutoDual interface, so script callers can use LenOfData and GetData
    /// instead of reading the array directly.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class JsonResponse
    {
        private bool success;
        private string errCd;
        private string errMsg;
        private MasterDataJson[] data;

        /// <summary>
        /// 결과
        /// </summary>
        public bool Result
        {
            get { return success; }
            set { success = value; }
        }

        /// <summary>
        /// 에러코드 응답
        /// </summary>
        public string ErrorCode
        {
            get { return errCd; }
            set { errCd = value; }
        }

        /// <summary>
        /// 메시지 응답
        /// </summary>
        public string ErrorMessage
        {
            get { return errMsg; }
            set { errMsg = value; }
        }

        /// <summary>
        /// 결과 데이터 배열
        /// </summary>
        public MasterDataJson[] Data
        {
            get { return data; }
            set { data = value; }
        }

        /// <summary>
        /// 결과 데이터 배열의 길이를 반환합니다.
        /// </summary>
        /// <returns>데이터 배열의 길이, 없다면 0을 반환합니다.</returns>
        public int LenOfData()
        {
            // A null Data counts as length 0, so callers need no null check.
            if(data != null)
            {
                return data.Length;
            }

            return 0;
        }

        /// <summary>
        /// 배열 아이템 하나를 가져옵니다.
        /// </summary>
        /// <param name="index"> 아이템의 순번</param>
        /// <returns>지정된 인덱스에 해당 하는 데이터(MasterDataJson) 반환</returns>
        /// <exception cref="InvalidOperationException">index값이 음수이거나 데이터 배열의 길이보다 클 경우 발생</exception>
        public MasterDataJson GetData(int index)
        {
            // Checks the range against LenOfData, so a null array also throws here rather than
            // failing with a null reference.
            if (index < 0 || index >= this.LenOfData())
            {
                throw new InvalidOperationException("인덱스가 배열의 범위를 벗어났습니다.");
            }

            return data[index];
        }

        /// <summary>
        /// JsonString으로 변환합니다.
        /// </summary>
        /// <returns>Json 데이터를 문자열로 포함하는 객체</returns>
        public string ToJson()
        {
            // Uses the C# property names, since JsonResponse sets no JsonProperty names.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    /// <summary>
    /// MasterData Json을 위한 결과 클래스
    /// </summary>
    public class MasterDataJson
    {
        /// <summary>
        /// 업무구분
        /// </summary>
        [JsonProperty("SW_BIZ_TP_CD")]
        public string sw_Biz_tp_cd
        {
            get { return _sw_biz_tp_cd; }
            set { _sw_biz_tp_cd = value; }
        }
        /// <summary>
        /// 구성요소 버전
        /// </summary>
        [JsonProperty("COMPO_VER")]
        public string Compo_Ver
        {
            get { return _compo_ver; }
            set { _compo_ver = value; }
        }

        /// <summary>
        /// 추가파일 명
        /// </summary>
        [JsonProperty("APND_FILE_NM")]
        public string apnd_file_nm
        {
            get { return _apnd_file_nm; }
            set { _apnd_file_nm = value; }
        }


        /// <summary>
        /// 비고상세 텍스트
        /// </summary>
        [JsonProperty("RMK_DTL_TXT")]
        public string rmk_dtl_txt
        {
            get { return _rmk_dtl_txt; }
            set { _rmk_dtl_txt = value; }
        }

        /// <summary>
        /// 추가파일 크기
        /// </summary>
        [JsonProperty("APND_FILE_SZ")]
        public string apnd_file_sz
        {
            get { return _apnd_file_sz; }
            set { _apnd_file_sz = value; }
        }

        /// <summary>
        /// 메뉴 (selectLinkUrl), 공지 (selectConnNtfc) 항목
        /// </summary>
        public string menuId { get; set; } = "";
        public string menuNm { get; set; } = "";
        public string menuUrlAddr { get; set; } = "";
        public string mnuLnkyn { get; set; } = "";
        public string menuLvl { get; set; } = "";
        public string hiMenuId { get; set; } = "";
        public string bizTxt { get; set; } = "";
        public string ess_para_dtl_txt { get; set; } = "";
        public string shw_para_dtl_txt { get; set; } = "";
        public string reg_dt { get; set; } = "";

        /// <summary>
        /// The fields start as empty strings, so a property missing from the JSON reads as ""
        /// rather than null.
        /// </summary>
        private string _sw_biz_tp_cd = "";
        private string _compo_ver = "";
        private string _apnd_file_nm = "";

        private string _rmk_dtl_txt = "";
        private string _apnd_file_sz = "";
    }
}
