/*
 * Holds one attachment's upload details on top of HFileInfo and turns them into name-value pairs
 * through the overriding ConvertToDictionary. Two properties write through to the base FilePath
 * and FileName, so each pair of names always holds the same value.
 */
using Elmetro.Di.Api.Model.File;
using System.Collections.Generic;

namespace Elmetro.Ef.Broker.Model.File
{
    /// <summary>
    /// 첨부자료 업로드 정보와 파일서버의 응답 (FileNo, ApndDataNo)
    /// </summary>
    public class DocFileInfo : HFileInfo
    {
        public string ApndDataNo { get; set; }
        /// <summary>
        /// Setting LocalFilePth sets the base FilePath, and the other way round.
        /// </summary>
        public string LocalFilePth { get => FilePath; set => FilePath = value; }
        public string ApndFileNm { get => FileName; set => FileName = value; }
        public string formtype { get; set; }
        public string DocType { get; set; }
        public string InsupTpCd { get; set; }
        public string FomRefBizTpCd { get; set; }
        public string FileNo { get; set; }

        /// <summary>
        /// 업로드 멀티파트의 폼 필드
        /// </summary>
        public override Dictionary<string, string> ConvertToDictionary()
        {
            // FileNo and LocalFilePth are not sent, and null properties go in as null values.
            return new Dictionary<string, string>
            {
                ["apndDataNo"] = ApndDataNo,
                ["apndFileNm"] = ApndFileNm,
                ["formType"] = formtype,
                ["docType"] = DocType,
                ["insupTpCd"] = InsupTpCd,
                ["fomRefBizTpCd"] = FomRefBizTpCd,
            };
        }
    }
}
