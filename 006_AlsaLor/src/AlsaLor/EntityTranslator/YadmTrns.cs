/*
 * Translates a Yadm between the Com and API models. Code, Name, State and City are copied under
 * the same names, and TelNo and Addr become Telecom and Address. SndRcvYadmTp goes through the
 * small enum maps below. A null input gives null in either direction.
 */
using System;
using System.Runtime.InteropServices;

namespace AlsaLor.EntityTranslator
{
    [ComVisible(false)]
    public class YadmTrns
    {
        /// <summary>
        /// Only the shared fields go out. JongNm, TelnoPlcCd, TelRmk, TotCnt, RowNo, RowCntPerPage
        /// and CurPage are not sent, so a Com Yadm converted to the API and back loses them.
        /// </summary>
        public static Api.Model.Referral.HYadm ConvertToApi(Com.Model.Yadm value)
        {
            if (value == null)
                return null;

            return new Api.Model.Referral.HYadm()
            {
                Code = value.Code,
                Name = value.Name,
                State = value.State,
                City = value.City,
                Telecom = value.TelNo,
                Address = value.Addr,
                YadmTpEnum = ConvertToApi(value.SndRcvYadmTp)
            };
        }

        /// <summary>
        /// Recipient and Request map by name. Any other value becomes None.
        /// </summary>
        private static Api.Enum.HYadmTpEnum ConvertToApi(Com.Enum.YadmTpEnum value)
        {
            if (value == Com.Enum.YadmTpEnum.Recipient)
                return Api.Enum.HYadmTpEnum.Recipient;
            if (value == Com.Enum.YadmTpEnum.Request)
                return Api.Enum.HYadmTpEnum.Request;

            return Api.Enum.HYadmTpEnum.None;
        }

        public static AlsaLor.Model.Yadm ConvertToCom(Elmetro.Di.Api.Model.Referral.HYadm value)
        {
            if (value == null)
                return null;

            return new Com.Model.Yadm()
            {
                Code = value.Code,
                Name = value.Name,
                State = value.State,
                City = value.City,
                TelNo = value.Telecom,
                Addr = value.Address,
                JongNm = value.JongNm,
                TelnoPlcCd = value.TelnoPlcCd,
                TelRmk = value.TelRmk,
                SndRcvYadmTp = ConvertToCom(value.YadmTpEnum),
                TotCnt = value.TotCnt,
                RowNo = value.RowNo,
                RowCntPerPage = value.RowCntPerPage,
                CurPage = value.CurPage
            };
        }

        /// <summary>
        /// Same mapping in reverse. Unmatched API values become None, so None survives a round trip
        /// unchanged.
        /// </summary>
        private static Com.Enum.YadmTpEnum ConvertToCom(Api.Enum.HYadmTpEnum value)
        {
            if (value == Api.Enum.HYadmTpEnum.Recipient)
                return Com.Enum.YadmTpEnum.Recipient;
            if (value == Api.Enum.HYadmTpEnum.Request)
                return Com.Enum.YadmTpEnum.Request;

            return Com.Enum.YadmTpEnum.None;
        }
    }
}
