using System.Reflection;
using System.Windows.Forms;

namespace Elmetro.Di.Agent.Forms
{
    public static class ControlExtensions
    {
        /// <summary>
        /// 보호된 DoubleBuffered 속성을 켜서 그리드 깜빡임을 줄인다.
        /// </summary>
        public static void SetDoubleBuffered(this DataGridView grid, bool setting)
        {
            typeof(DataGridView).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(grid, setting, null);
        }
    }
}
