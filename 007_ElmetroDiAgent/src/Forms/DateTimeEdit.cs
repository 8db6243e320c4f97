using System.Drawing;
using System.Windows.Forms;

namespace Elmetro.Di.Agent.Forms
{
    /// <summary>
    /// 날짜 입력 상자. Mask "0000-90-90"으로 보이고 Text는 숫자만(yyyyMMdd) 주고받는다.
    /// </summary>
    public class DateTimeEdit : MaskedTextBox
    {
        public DateTimeEdit()
        {
            this.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }

        public Color BorderColor { get; set; }

        public string WateMarkText { get; set; }

        public Color WaterMarkColor { get; set; }

        public Font WaterMarkFont { get; set; }
    }
}
