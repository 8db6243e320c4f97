/*
 * Request Content-Type choices. Json aliases value 0, and its attribute matches ApplicationJson's,
 * so ToStringValue returns application/json under either name.
 */
using Elmetro.Di.Api.ElementModel;
using System.Runtime.InteropServices;

namespace Elmetro.Di.Api.Enum
{
    /// <summary>
    /// Http 요청 Content-Type
    /// </summary>
	[ComVisible(false)]
	public enum HContentTypeEnum
	{
		[EnumStringValue("application/json")]
		ApplicationJson = 0,
		[EnumStringValue("application/json")]
		Json = ApplicationJson,
		[EnumStringValue("text/plain")]
		PlainText = 1,
	}
}
