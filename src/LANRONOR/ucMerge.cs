using System.Drawing;
using System.Windows.Forms;

namespace LANRONOR
{
    /// <summary>
    /// 带标题的按钮，可接受拖放。
    /// </summary>
    public class ucMerge : ucPicButtonBar
    {
        public ucMerge()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ucMerge
            // 
            this.AllowDrop = true;
            this.BackColor = Color.FromArgb(225, 243, 255);
            this.ForeColor = Color.FromArgb(40, 124, 176);
            this.Name = "ucMerge";
            this.Size = new Size(110, 34);
            this.ResumeLayout(false);
        }
    }
}
