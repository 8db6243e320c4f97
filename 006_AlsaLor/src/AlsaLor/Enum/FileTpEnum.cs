using System.Runtime.InteropServices;

namespace AlsaLor.Enum
{
    /// <summary>
    /// 파일 구분
    /// </summary>
    [ComVisible(true)]
    public enum FileTpEnum
    {
        ///<summary>
        ///없음
        ///</summary>
        None = 0,
        ///<summary>
        ///소견서
        ///</summary>
        Assessment = 1,
        ///<summary>
        ///진료의뢰서
        ///</summary>
        MedicalRecordFile = 2,
        ///<summary>
        ///검사지 첨부
        ///</summary>
        TestResultFile = 3,
        ///<summary>
        ///영상자료 첨부
        ///</summary>
        ImageResultFile = 4,
        ///<summary>
        ///기타
        ///</summary>
        EtcFile = 5,
        ///<summary>
        ///퇴원요약지
        ///</summary>
        DischargeSummary = 6,
        ///<summary>
        ///외래초진기록지
        ///</summary>
        OutpatientInitFile = 7,
        ///<summary>
        ///외래경과기록지
        ///</summary>
        OutpatientProgFile = 8
    }
}
