/*
 * Base for every response type: a success flag plus an error code and message, where assigning the
 * code may swap the message for one looked up through StdVldData.
 */
using ELMETRO.ChunaEntry.DataClass;
using System;
using System.Runtime.InteropServices;

namespace ELMETRO.ChunaEntry.ResponseModel
{
    /// <summary>
    /// Default JSON Entity Class
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("D9F38E16-0FCE-4D83-B0DE-EA7D40E75B70")]
    public class Response
    {
        //결과 성공(true)/실패(false)
        private bool _result;
        public bool Result
        {
            get
            {
                return this._result;
            }

            set
            {
                this._result = value;
            }
        }

        //에러코드
        private string _errorCode;
        public string ErrorCode
        {
            get
            {
                return this._errorCode;
            }

            set
            {
                this._errorCode = value;

                if (StdVldData.IsConnected)
                {
                    // The current message is passed in, so it must be set before ErrorCode for the
                    // lookup to see it; a null or empty result keeps the existing message.
                    string message = StdVldData.SetErrorMessage(this._errorCode, new string[] { _errorMessage });
                    if (!string.IsNullOrEmpty(message))
                    {
                        this._errorMessage = message;
                    }
                }
            }
        }

        private string _errorMessage;
        //에러메시지
        public string ErrorMessage
        {
            get
            {
                return this._errorMessage;
            }

            set
            {
                // Only the first non-empty message is kept; later assignments are ignored,
                // including any made after ErrorCode replaced it.
                if (string.IsNullOrEmpty(this._errorMessage))
                {
                    this._errorMessage = value;
                }
            }
        }
    }
}
