using System;
using System.Drawing;
using System.Windows.Forms;

namespace LANRONOR
{
    /// <summary>
    /// 清空按钮：左侧图片，右侧标题文字。
    /// </summary>
    public class ucPicClearBar : UserControl
    {
        private Image buttonImage;

        /// <summary>
        /// 按钮图片。
        /// </summary>
        public Image ButtonImage
        {
            get { return this.buttonImage; }
            set
            {
                this.buttonImage = value;
                this.Invalidate();
            }
        }

        public ucPicClearBar()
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
            if (this.buttonImage != null)
            {
                e.Graphics.DrawImage(this.buttonImage, 4, (this.Height - 16) / 2, 16, 16);
            }
            TextRenderer.DrawText(e.Graphics, this.Text, this.Font, new Rectangle(22, 0, this.Width - 22, this.Height), this.ForeColor, TextFormatFlags.VerticalCenter);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ucPicClearBar
            // 
            this.BackColor = Color.White;
            this.Cursor = Cursors.Hand;
            this.DoubleBuffered = true;
            this.Font = new Font("微软雅黑", 9F);
            this.Name = "ucPicClearBar";
            this.ResizeRedraw = true;
            this.Size = new Size(80, 26);
            this.ResumeLayout(false);
        }
    }
}
