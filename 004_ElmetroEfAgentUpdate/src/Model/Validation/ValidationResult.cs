/*
 * Describes one failed check as a variable name, an HValidationTypeEnum member and a message.
 * MakeErrorCode derives the error code from the name and the member; Dispose is empty.
 */
using System;
using Elmetro.Di.Api.Enum;
using Elmetro.Ef.Agent.Update.ElementModel;
using System.Runtime.InteropServices;

namespace Elmetro.Ef.Agent.Update.Model.Validation
{
    [Guid("D788DD0D-49D4-4B5C-9F7F-6B5A9ADEDBA4")]
    public class ValidationResult : IDisposable
    {
        private string errorCode;
        private string variableName;
        private HValidationTypeEnum validationType;
        private string message;

        public string ErrorCode
        {
            get { return errorCode; }
            set { errorCode = value; }
        }

        public string Message
        {
            get { return message; }
            set { message = value; }
        }

        public HValidationTypeEnum ValidationType
        {
            get { return validationType; }
            set { validationType = value; }
        }

        public string VariableName
        {
            get { return variableName; }
            set { variableName = value; }
        }

        /// <summary>
        /// ErrorCode 생성
        /// </summary>
        public void MakeErrorCode()
        {
            // Reads the variableName field and the enum's text. With VariableName "age" and a type
            // member named X, the result is "age_X". A null name formats as empty text and gives
            // "_X", and an undefined enum number prints as its digits.
            ErrorCode = string.Format("{0}_{1}", variableName, ValidationType.ToString());
        }

        public void Dispose()
        {
            
        }

    }
}
