/*
 * Joins the error code and message of each validation result into one display string, with one
 * "(code) message" entry per result.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Elmetro.Di.Api.Util
{
    /// <summary>
    /// 입력값 벨리데이션 결과를 처리하는 Utility
    /// </summary>
    [Guid("5B0A86E9-ED2E-41FB-B03D-F75CE21E7FC3")]
    public static class ValidateUtil
    {
        /// <summary>
        /// Validation List 에서 message 값을 String 에 넣어 준다.
        /// </summary>
        /// <param name="validates"></param>
        /// <returns></returns>
        public static string GetMessage(Model.Validation.ValidationResult[] validates)
        {
            string message = string.Empty;

            // A null or empty array returns an empty string.
            if (validates != null && validates.Length > 0)
            {
                foreach (Model.Validation.ValidationResult item in validates)
                {
                    if (string.IsNullOrEmpty(message))
                    {
                        message = string.Format(@"({0}) {1}", item.ErrorCode, item.Message);
                    }
                    else
                    {
                        // Entries after the first are separated by CRLF. For example, items (A, x)
                        // and (B, y) give "(A) x\r\n(B) y".
                        message = string.Format("{0}\r\n({1}) {2}", message, item.ErrorCode, item.Message);
                    }
                }
            }

            return message;
        }
    }
}
