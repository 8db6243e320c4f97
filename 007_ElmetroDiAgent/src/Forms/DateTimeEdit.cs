using System.Drawing;
using System.Linq;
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
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }

        /// <summary>
        /// 입력된 숫자만(yyyyMMdd). 설정하면 마스크 자리에 채워진다.
        /// </summary>
        public override string Text
        {
            get { return new string(base.Text.Where(char.IsDigit).ToArray()); }
            set { base.Text = value; }
        }

        public Color BorderColor { get; set; }

        public string WateMarkText { get; set; }

        public Color WaterMarkColor { get; set; }

        public Font WaterMarkFont { get; set; }
    }
}
