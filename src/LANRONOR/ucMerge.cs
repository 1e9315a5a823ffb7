using System;
using System.Drawing;
using System.Windows.Forms;

namespace LANRONOR
{
    /// <summary>
    /// 带标题的按钮，可接受拖放。
    /// </summary>
    public class ucMerge : UserControl
    {
        public ucMerge()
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
            // ucMerge
            // 
            this.AllowDrop = true;
            this.BackColor = Color.FromArgb(225, 243, 255);
            this.Cursor = Cursors.Hand;
            this.DoubleBuffered = true;
            this.Font = new Font("微软雅黑", 10F);
            this.ForeColor = Color.FromArgb(40, 124, 176);
            this.Name = "ucMerge";
            this.ResizeRedraw = true;
            this.Size = new Size(110, 34);
            this.ResumeLayout(false);
        }
    }
}
