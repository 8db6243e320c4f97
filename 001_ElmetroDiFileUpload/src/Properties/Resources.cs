using System.Drawing;

namespace Elmetro.Di.FileUpload.Properties
{
    /// <summary>
    /// 트레이 아이콘: no image ships with the program, so each icon is a blank placeholder.
    /// </summary>
    internal class Resources
    {
        private static Icon blank;

        private static Icon Blank
        {
            get
            {
                if (blank == null)
                {
                    using (Bitmap bmp = new Bitmap(16, 16))
                    {
                        blank = Icon.FromHandle(bmp.GetHicon());
                    }
                }
                return blank;
            }
        }

        internal static Icon TrayIcon { get { return Blank; } }
        internal static Icon TrayIconUP { get { return Blank; } }
        internal static Icon TrayIconOK { get { return Blank; } }
        internal static Icon TrayIconERR { get { return Blank; } }
    }
}
