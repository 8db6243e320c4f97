/*
 * Serves each tray icon by reading the embedded blank.ico resource stream and building a new Icon
 * on every access.
 */
using System.Drawing;

namespace Elmetro.Di.Agent.Properties
{
    /// <summary>
    /// 트레이 아이콘 (빈 자리표시 아이콘: Properties/blank.ico)
    /// </summary>
    internal partial class Resources
    {
        private static Icon BlankIcon()
        {
            // The resource name must match exactly; otherwise the stream is null and the Icon
            // constructor fails.
            return new Icon(typeof(Resources).Assembly.GetManifestResourceStream("Elmetro.Di.Agent.Properties.blank.ico"));
        }

        internal static Icon ElmetroEform_susp { get { return BlankIcon(); } }
        internal static Icon EformElmetro { get { return BlankIcon(); } }
        internal static Icon EformElmetro_Online { get { return BlankIcon(); } }
    }
}
