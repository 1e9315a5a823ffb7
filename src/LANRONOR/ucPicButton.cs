using System;
using System.Drawing;
using System.Windows.Forms;

namespace LANRONOR
{
    /// <summary>
    /// 功能按钮：显示标题文字，Selected 为 true 时显示选中样式。
    /// </summary>
    public class ucPicButton : UserControl
    {
        private bool selected;

        /// <summary>
        /// 是否选中。
        /// </summary>
        public bool Selected
        {
            get { return this.selected; }
            set
            {
                this.selected = value;
                this.BackColor = value ? Color.FromArgb(40, 124, 176) : Color.White;
                this.ForeColor = value ? Color.White : Color.Black;
            }
        }

        public ucPicButton()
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
            TextRenderer.DrawText(e.Graphics, this.Text, this.Font, this.ClientRectangle, this.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ucPicButton
            // 
            this.BackColor = Color.White;
            this.Cursor = Cursors.Hand;
            this.DoubleBuffered = true;
            this.Font = new Font("微软雅黑", 10F);
            this.Name = "ucPicButton";
            this.ResizeRedraw = true;
            this.Size = new Size(100, 40);
            this.ResumeLayout(false);
        }
    }
}
