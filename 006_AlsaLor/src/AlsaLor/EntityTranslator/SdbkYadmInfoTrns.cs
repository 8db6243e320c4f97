using System.Runtime.InteropServices;

namespace AlsaLor.EntityTranslator
{
    /// <summary>
    /// 회송기관 조회조건 변환 클래스
    /// </summary>
    [ComVisible(false)]
    public class SdbkYadmInfoTrns
    {
        /// <summary>
        /// 도메인 모델로 변환
        /// </summary>
        public static Com.Model.SdbkYadmInfo ConvertToCom(Api.Model.Referral.HSdbkYadmInfo value)
        {
            if (value == null)
                return null;

            return new Com.Model.SdbkYadmInfo();
        }
    }
}
