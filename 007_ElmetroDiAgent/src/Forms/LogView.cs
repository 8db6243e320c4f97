using System.Windows.Forms;

namespace Elmetro.Di.Agent.Forms
{
    /// <summary>
    /// 로그 보기 창. MainForm은 닫힐 때 열려 있는 LogView를 함께 닫는다.
    /// </summary>
    public class LogView : Form
    {
    }
}
