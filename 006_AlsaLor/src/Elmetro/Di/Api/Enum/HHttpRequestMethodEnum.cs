/*
 * HTTP method choices, each tagged with its verb text. Post aliases POST with matching text, so
 * either name yields POST.
 */
using Elmetro.Di.Api.ElementModel;
using System.Runtime.InteropServices;

namespace Elmetro.Di.Api.Enum
{
    /// <summary>
    /// Http 요청 방식
    /// </summary>
	[ComVisible(false)]
	public enum HHttpRequestMethodEnum
	{
		[EnumStringValue("POST")]
		POST = 0,
		[EnumStringValue("POST")]
		Post = POST,
		[EnumStringValue("PUT")]
		PUT = 1,
	}
}
