/*
 * Supplies every button image as an empty 16 by 16 bitmap, the same for each name. Each getter
 * calls BlankImage again, so every read returns a separate Bitmap object held only by its caller.
 */
using System.Drawing;

namespace Elmetro.Di.Agent.Properties
{
    /// <summary>
    /// MainForm/NoticeView 버튼 이미지 (빈 자리표시 이미지)
    /// </summary>
    internal partial class Resources
    {
        private static Bitmap BlankImage()
        {
            return new Bitmap(16, 16);
        }

        internal static Bitmap btn_close_O { get { return BlankImage(); } }
        internal static Bitmap btn_close_N { get { return BlankImage(); } }
        internal static Bitmap btn_max_O { get { return BlankImage(); } }
        internal static Bitmap btn_max_N { get { return BlankImage(); } }
        internal static Bitmap btn_min_O { get { return BlankImage(); } }
        internal static Bitmap btn_min_N { get { return BlankImage(); } }
        internal static Bitmap btn_Cal_drop_N { get { return BlankImage(); } }
    }
}
