using System.Drawing;
using System.Windows.Forms;

namespace LANRONOR
{
    /// <summary>
    /// 功能按钮：显示标题文字，Selected 为 true 时显示选中样式。
    /// </summary>
    public class ucPicButton : ucPicButtonBar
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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ucPicButton
            // 
            this.Name = "ucPicButton";
            this.Size = new Size(100, 40);
            this.ResumeLayout(false);
        }
    }
}
