/*
 * Makes panels act as a group of tab headers: clicking one checks it, recolors it and clears every
 * other TitlePanel directly inside the same parent. The color follows isChecked only when
 * ChechStateChanged runs, so code that sets IsChecked must call it afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elmetro.Di.Agent.Forms
{
    /// <summary>
    /// MainForm 상단 탭 머리글. 클릭하면 선택 상태가 되고 같은 부모의 다른 TitlePanel은 해제된다.
    /// </summary>
    public class TitlePanel : Panel
    {
        private bool isChecked;

        public TitlePanel()
        {
            this.Cursor = Cursors.Hand;
            // Applies the unchecked colors at once, since isChecked starts false.
            this.ChechStateChanged();
        }

        public bool IsChecked
        {
            get { return isChecked; }
            set { isChecked = value; }
        }

        /// <summary>
        /// 선택 상태에 맞게 색을 바꾼다.
        /// </summary>
        public void ChechStateChanged()
        {
            this.BackColor = isChecked ? Color.FromArgb(44, 93, 171) : Color.FromArgb(16, 67, 122);
            this.ForeColor = isChecked ? Color.White : Color.Silver;
            this.Invalidate();
        }

        /// <summary>
        /// 같은 부모 안의 다른 TitlePanel을 선택 해제한다.
        /// </summary>
        public void TitleGroupCheck()
        {
            if (this.Parent == null)
                return;

            // Only the parent's direct children are visited, so panels nested deeper keep their
            // state.
            foreach (System.Windows.Forms.Control control in this.Parent.Controls)
            {
                TitlePanel panel = control as TitlePanel;
                if (panel != null && panel != this)
                {
                    panel.IsChecked = false;
                    panel.ChechStateChanged();
                }
            }
        }

        protected override void OnClick(EventArgs e)
        {
            this.IsChecked = true;
            this.ChechStateChanged();
            this.TitleGroupCheck();
            // Raised last so Click handlers already see this panel checked and its siblings
            // cleared.
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Draws Text centered in ForeColor over the background the base painted.
            TextRenderer.DrawText(e.Graphics, this.Text, this.Font, this.ClientRectangle, this.ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
