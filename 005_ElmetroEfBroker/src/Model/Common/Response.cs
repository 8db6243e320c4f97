using Elmetro.Ef.Broker.Enum;

namespace Elmetro.Ef.Broker.Model.Common
{
    /// <summary>
    /// 토큰 오류 응답
    /// </summary>
    public class Response<T>
    {
        public HResultEnum Result { get; set; }
        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
    }

    /// <summary>
    /// 목록 응답
    /// </summary>
    public class DocResponse<T>
    {
        public bool Result { get; set; }
        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
    }

    /// <summary>
    /// 단건 응답
    /// </summary>
    public class DocSingleResponse<T> : DocResponse<T>
    {
        public T Data { get; set; }
    }
}
