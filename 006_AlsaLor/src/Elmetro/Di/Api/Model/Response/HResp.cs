using Elmetro.Di.Api.Model.Validation;
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Elmetro.Di.Api.Model.Response
{
    /// <summary>
    /// 기본 Response Object 정의
    /// </summary>
    [DataContract]
    [Guid("572B6084-6CE3-469E-9323-681CA01C2243")]
    public class HResp : IDisposable
    {
        #region global Variable
        /// <summary>
        /// 메세지 처리 성공 여부
        /// </summary>
        private bool success;
        /// <summary>
        /// Response String Value Object
        /// </summary>
        private string stringValue;
        /// <summary>
        /// Response Int Value Object
        /// </summary>
        private int intValue;
        /// <summary>
        /// Response Boolean Value Object
        /// </summary>
        private bool boolValue;
        /// <summary>
        /// 에러가 발생했을 때 에러 코드
        /// </summary>
        private string errorCode;
        /// <summary>
        /// 에러가 발생했을 때 에러 메세지
        /// </summary>
        private string errorMessage;
        /// <summary>
        /// Validation Error 가 발생했을 때
        /// </summary>
        private ValidationResult[] validationResults;

        #endregion

        #region public Property
        /// <summary>
        /// 메세지 처리 성공 여부
        /// </summary>
        [DataMember]
        public bool Success
        {
            get { return this.success; }
            set { this.success = value; }
        }

        /// <summary>
        /// Response String Value Object
        /// </summary>
         [DataMember]
        public string StringValue
        {
            get { return this.stringValue; }
            set { this.stringValue = value; }
        }

        /// <summary>
        /// Response Int Value Object
        /// </summary>
        [DataMember]
        public int IntValue
        {
            get { return this.intValue; }
            set { this.intValue = value; }
        }

        /// <summary>
        /// Response Boolean Value Object
        /// </summary>
        [DataMember]
        public bool BoolValue
        {
            get { return this.boolValue; }
            set { this.boolValue = value; }
        }

        /// <summary>
        /// 에러가 발생했을 때 에러 메세지
        /// </summary>
        [DataMember]
        public string ErrorMessage
        {
            get { return this.errorMessage; }
            set { this.errorMessage = value; }
        }

        /// <summary>
        /// Validation Error 가 발생했을 때
        /// </summary>
        [DataMember]
        public ValidationResult[] ValidationResults
        {
            get { return this.validationResults; }
            set { this.validationResults = value; }
        }

        /// <summary>
        /// 에러가 발생했을 때 에러 코드
        /// </summary>
        [DataMember]
        public string ErrorCode
        {
            get { return this.errorCode; }
            set { this.errorCode = value; }
        }
        #endregion

        #region IDisposable Method
        public void Dispose()
        {
        }
        #endregion

    }
}
