/*
 * Holds one multipart/form-data part: a header map, a body stream that starts empty, and the
 * encoded header bytes that SetHeaderAndFooter builds from the boundary and the map.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Elmetro.Di.Api.Model.File
{
    /// <summary>
    /// multipart/form-data 의 한 부분 (헤더와 데이타)
    /// </summary>
    [Guid("9A4C7E21-5B3D-4F86-8E0A-C2D6B1F97354")]
    public class HMimeMultipart
    {
        private Dictionary<string, string> headers = new Dictionary<string, string>();
        private Stream data = new MemoryStream();
        /// <summary>
        /// Null until SetHeaderAndFooter runs; changing Headers afterwards does not update it until
        /// the method is called again.
        /// </summary>
        private byte[] header;

        public Dictionary<string, string> Headers { get => headers; set => headers = value; }
        /// <summary>
        /// 부분의 내용 (값이 없으면 빈 스트림)
        /// </summary>
        public Stream Data { get => data; set => data = value; }
        public byte[] Header { get => header; set => header = value; }

        /// <summary>
        /// 바운더리와 헤더 줄로 부분의 머리를 만든다.
        /// </summary>
        public void SetHeaderAndFooter(string boundary)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("--").Append(boundary).Append("\r\n");
            foreach (KeyValuePair<string, string> item in Headers)
            {
                sb.Append(item.Key).Append(": ").Append(item.Value).Append("\r\n");
            }
            // The blank line ends the header block. For example, boundary "b" with Content-Type:
            // text/plain gives "--b\r\nContent-Type: text/plain\r\n\r\n" as UTF-8 bytes.
            sb.Append("\r\n");
            header = Encoding.UTF8.GetBytes(sb.ToString());
        }
    }
}
