using Elmetro.Di.Api.Enum;
using System;
using System.Runtime.InteropServices;

namespace Elmetro.Di.Api.Model.Validation
{
    /// <summary>
    /// 입력값 벨리데이션에 대한 에러 결과값을 정의한 Object
    /// </summary>
    [Guid("27F4841C-4B42-49C5-ABB0-BB4D8E6D82A7")]
    public class ValidationResult : IDisposable
    {
        #region Global Variable
        /// <summary>
        /// 입력값 벨리데이션에 대한 Error Code
        /// </summary>
        private string errorCode;
        /// <summary>
        /// 입력값 벨리데이션을 수행한 변수 명
        /// </summary>
        private string variableName;
        /// <summary>
        /// Validation Type
        /// </summary>
        private HValidationTypeEnum validationType;
        /// <summary>
        /// Validation에 대한 메세지
        /// </summary>
        private string message;
        #endregion

        #region public Property
        /// <summary>
        /// Constructor
        /// </summary>
        public ValidationResult()
        {

        }

        /// <summary>
        /// 입력값 벨리데이션에 대한 Error Code
        /// </summary>
        public string ErrorCode
        {
            get { return this.errorCode; }
            set { this.errorCode = value; }
        }

        /// <summary>
        /// Validation에 대한 메세지
        /// </summary>
        public string Message
        {
            get { return this.message; }
            set { this.message = value; }
        }

        /// <summary>
        /// Validation Type
        /// </summary>
        public HValidationTypeEnum ValidationType
        {
            get { return this.validationType; }
            set { this.validationType = value; }
        }

        /// <summary>
        /// 입력값 벨리데이션을 수행한 변수 명
        /// </summary>
        public string VariableName
        {
            get { return this.variableName; }
            set { this.variableName = value; }
        }
        #endregion

        #region public method


        /// <summary>
        /// Error Code를 만들어 낸다
        /// </summary>
        public void MakeErrorCode()
        {
            this.ErrorCode = string.Format(@"{0}_{1}", this.variableName, this.ValidationType.ToString());
        }
        #endregion

        public void Dispose()
        {
        }
    }
}
