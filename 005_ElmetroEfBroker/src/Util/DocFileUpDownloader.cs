/*
 * Adds two attachment downloads on top of the base id-based download. Each joins two keys with a
 * slash into one id and maps the base HResp into a DocSingleResponse<DBNull>. Both methods share
 * one conversion, so their results have the same shape.
 */
using Elmetro.Di.Api.Model.Response;
using Elmetro.Di.Api.Util;
using Elmetro.Ef.Broker.Model.Common;
using System;

namespace Elmetro.Ef.Broker.Util
{
    /// <summary>
    /// 문서중계서버 파일 업/다운로드 (업로드는 FileUpDownloader.Upload&lt;T&gt;(DocFileInfo))
    /// </summary>
    public class DocFileUpDownloader : FileUpDownloader
    {
        /// <summary>
        /// 첨부자료 파일 다운로드: {Url}/id/{apndDataNo}/{fileNo}
        /// </summary>
        public DocSingleResponse<DBNull> Download(string apndDataNo, string fileNo, string downloadPath)
        {
            // For example, "A1" and "F2" give the id "A1/F2", and a null key becomes empty, as in
            // "/F2".
            return ToResponse(DownloadbyId(string.Format("{0}/{1}", apndDataNo, fileNo), downloadPath));
        }

        /// <summary>
        /// 재심평가 질의응답 첨부파일 다운로드: {Url}/id/{apndGrpDocNo}/{apndFileId}
        /// </summary>
        public DocSingleResponse<DBNull> downRvStdInqFile(string apndGrpDocNo, string apndFileId, string downloadPath)
        {
            return ToResponse(DownloadbyId(string.Format("{0}/{1}", apndGrpDocNo, apndFileId), downloadPath));
        }

        private static DocSingleResponse<DBNull> ToResponse(HResp hr)
        {
            // Data is left unset, so callers read only Result and the error fields.
            return new DocSingleResponse<DBNull> { Result = hr.Success, ErrorCode = hr.ErrorCode, ErrorMessage = hr.ErrorMessage };
        }
    }
}
