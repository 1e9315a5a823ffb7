using System;
using System.Drawing;
using System.Windows.Forms;

namespace LANRONOR
{
    /// <summary>
    /// 带边框的按钮：背景图片（悬停时由窗体更换）上显示标题文字。
    /// </summary>
    public class ucPicButtonBar : UserControl
    {
        public ucPicButtonBar()
        {
            this.InitializeComponent();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, Color.FromArgb(88, 164, 191), ButtonBorderStyle.Solid);
            TextRenderer.DrawText(e.Graphics, this.Text, this.Font, this.ClientRectangle, this.Enabled ? this.ForeColor : Color.Gray, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ucPicButtonBar
            // 
            this.BackColor = Color.White;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.Cursor = Cursors.Hand;
            this.DoubleBuffered = true;
            this.Font = new Font("微软雅黑", 10F);
            this.Name = "ucPicButtonBar";
            this.ResizeRedraw = true;
            this.Size = new Size(110, 36);
            this.ResumeLayout(false);
        }
    }
}
