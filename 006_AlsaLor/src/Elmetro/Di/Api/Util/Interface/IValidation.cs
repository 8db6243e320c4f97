using Elmetro.Di.Api.Model.Validation;
using System.Collections.Generic;

namespace Elmetro.Di.Api.Util.Interface
{
    /// <summary>
    /// 입력값 검증
    /// </summary>
    public interface IValidation
    {
        /// <summary>
        /// 검증에 실패하면 Exception 을 발생시킨다.
        /// </summary>
        void Validate();

        /// <summary>
        /// 검증 결과 목록을 돌려준다.
        /// </summary>
        List<ValidationResult> Validation();
    }
}
