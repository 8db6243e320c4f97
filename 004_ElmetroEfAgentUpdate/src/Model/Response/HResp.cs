/*
 * Serializable result envelope whose seven properties are all DataMembers: Success, three typed
 * value slots, an error code and message, and an array of ValidationResult entries travel together
 * in one reply. Dispose has an empty body, so wrapping an HResp in a using block releases nothing.
 */
using System;
using Elmetro.Ef.Agent.Update.Model.Validation;
using Elmetro.Ef.Agent.Update.ElementModel;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Elmetro.Ef.Agent.Update.Model.Response
{
    [Guid("7E4A8B21-6308-4BF5-891A-1C50ADD3557A")]
    [DataContract]
    public class HResp : IDisposable
    {
        private bool success;
        private string stringValue;
        private int intValue;
        private bool boolValue;
        private string errorCode;
        private string errorMessage;
        private ValidationResult[] validationResults;

        [DataMember]
        public bool Success
        {
            get { return success; }
            set { success = value; }
        }

        [DataMember]
        public string StringValue
        {
            get { return stringValue; }
            set { stringValue = value; }
        }

        [DataMember]
        public int IntValue
        {
            get { return intValue; }
            set { intValue = value; }
        }

        [DataMember]
        public bool BoolValue
        {
            get { return boolValue; }
            set { boolValue = value; }
        }

        [DataMember]
        public string ErrorMessage
        {
            get { return errorMessage; }
            set { errorMessage = value; }
        }

        /// <summary>
        /// ValidationResult.MakeErrorCode can build each entry's ErrorCode by joining the variable
        /// name and the validation type with an underscore.
        /// </summary>
        [DataMember]
        public ValidationResult[] ValidationResults
        {
            get { return validationResults; }
            set { validationResults = value; }
        }

        [DataMember]
        public string ErrorCode
        {
            get { return errorCode; }
            set { errorCode = value; }
        }

        public void Dispose()
        {
        }
    }
}
