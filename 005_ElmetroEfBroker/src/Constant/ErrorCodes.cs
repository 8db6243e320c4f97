/*
 * Holds the Korean message texts shown for validation and operation failures, one string constant
 * per code, with the code carried by the constant's name.
 */
using System.Runtime.InteropServices;

namespace Elmetro.Ef.Broker.Constant
{
    /// <summary>
    /// ELMETRO e-Form Agent 의 Fhr Error 코드 모음입니다.
    /// </summary>
    [Guid("A2EC6202-049F-4086-8562-45BD971F59C4")]
    public class ErrorCodes
    {
        /// <summary>
        /// Patient checks: REQ entries report a missing value and INV entries a badly formed one,
        /// such as a resident number with symbols or a birth date not in yyyyMMdd; numbering runs
        /// across both kinds.
        /// </summary>
        public const string PT_INV_ERR001 = "주민등록번호는 기호를 포함 할 수 없습니다.";
        public const string PT_REQ_ERR002 = "환자번호 정보가 누락되었습니다.";
        public const string PT_REQ_ERR003 = "환자(성) 정보가 누락되었습니다.";
        public const string PT_REQ_ERR004 = "환자(명) 정보가 누락되었습니다.";
        public const string PT_REQ_ERR005 = "환자의 전화번호 정보가 누락되었습니다.";
        public const string PT_INV_ERR006 = "생년월일을 형식(yyyyMMdd)에 맞게 입력해 주시기 바랍니다.";
        public const string PT_REQ_ERR007 = "주민등록번호 정보가 누락되었습니다.";
        /// <summary>
        /// Institution checks for a missing institution number or phone number.
        /// </summary>
        public const string ORG_REQ_ERR001 = "요양기관번호 정보가 누락되었습니다.";
        public const string ORG_REQ_ERR002 = "전화번호 정보가 누락되었습니다.";
        /// <summary>
        /// Practitioner checks for a missing licence, surname, given name or staff number.
        /// </summary>
        public const string PRA_REQ_ERR001 = "의료진의 라이센스 정보가 누락되었습니다.";
        public const string PRA_REQ_ERR002 = "의료진(성) 정보가 누락되었습니다.";
        public const string PRA_REQ_ERR003 = "의료진(명) 정보가 누락되었습니다.";
        public const string PRA_REQ_ERR004 = "의료진의 사번 정보가 누락되었습니다.";
        /// <summary>
        /// Attachment checks: a missing file, or a file reported as in use.
        /// </summary>
        public const string ATT_REQ_ERR001 = "첨부파일이 누락되었습니다.";
        public const string ATT_INV_ERR002 = "첨부파일이 사용중 입니다..";

        /// <summary>
        /// Agent operation failures for lookup, save, update, delete, download, server connection,
        /// updater, settings and log deletion; both updater entries carry the same text.
        /// </summary>
        public const string ERROR_AGENT_SELECT = "조회하는데 에러가 발생하였습니다.";
        public const string ERROR_AGENT_SAVE = "저장하는데 에러가 발생하였습니다.";
        public const string ERROR_AGENT_UPDATE = "수정하는데 에러가 발생하였습니다.";
        public const string ERROR_AGENT_DELETE = "삭제하는데 에러가 발생하였습니다.";
        public const string ERROR_AGENT_DOWNLOAD = "다운로드하는데 에러가 발생하였습니다.";
        public const string ERROR_AGENT_NETWORKERROR = "서버와의 연결에 실패하였습니다.";
        public const string ERROR_AGENT_AGENTUPDATE = "Elmetro.Ef.Agent.Update 업데이트에 실패하였습니다.";
        public const string ERROR_AGENT_AGENTAUTOUPDATE = "Elmetro.Ef.Agent.Update 업데이트에 실패하였습니다.";
        public const string ERROR_AGENT_APPCONFIGSAVE = "환경설정 저장에 실패하였습니다.";
        public const string ERROR_AGENT_APPCONFIGLOAD = "환경설정 조회하는데 에러가 발생하였습니다.";
        public const string ERROR_AGENT_FHIRADELETE = "로그를 삭제하는데 에러가 발생하였습니다.";

        /// <summary>
        /// Same six texts as the first six agent messages, under the CHUNA prefix.
        /// </summary>
        public const string ERROR_CHUNA_SELECT = "조회하는데 에러가 발생하였습니다.";
        public const string ERROR_CHUNA_SAVE = "저장하는데 에러가 발생하였습니다.";
        public const string ERROR_CHUNA_UPDATE = "수정하는데 에러가 발생하였습니다.";
        public const string ERROR_CHUNA_DELETE = "삭제하는데 에러가 발생하였습니다.";
        public const string ERROR_CHUNA_DOWNLOAD = "다운로드하는데 에러가 발생하였습니다.";
        public const string ERROR_CHUNA_NETWORKERROR = "서버와의 연결에 실패하였습니다.";
    }
}
