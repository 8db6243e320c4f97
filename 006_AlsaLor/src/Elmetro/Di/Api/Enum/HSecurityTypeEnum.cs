using System.Runtime.InteropServices;

namespace Elmetro.Di.Api.Enum
{
    /// <summary>
    /// 보안 인증서 종류 (BASIC 은 인증서 파일과 비밀번호가 필요)
    /// </summary>
	[ComVisible(false)]
	public enum HSecurityTypeEnum
	{
		NonTLS = 0,
		Plain = NonTLS,
		BASIC = 1,
	}
}
