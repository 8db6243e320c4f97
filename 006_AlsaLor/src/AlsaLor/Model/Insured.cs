using AlsaLor.Enum;

namespace AlsaLor.Model
{
    /// <summary>
    /// 피보험자
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("F58E973B-A136-425D-B8D6-71ABD25AE6B3")]
    public class Insured
    {
        /// <summary>
        /// 보험증번호
        /// </summary>
        public string Number { get; set; }

        /// <summary>
        /// 기관명
        /// </summary>
        public string OrgName { get; set; }

        /// <summary>
        /// 성명
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 주민등록번호
        /// </summary>
        public string Ssn { get; set; }

        /// <summary>
        /// 보험구분
        /// </summary>
        public InsuredTpEnum InsuredTp { get; set; }
    }
}
