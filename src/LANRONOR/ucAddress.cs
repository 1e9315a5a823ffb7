/*
 * A Windows Forms control that shows one borderless bold text box over a background image and
 * exposes the box's text and read-only flag as properties; the constructor builds the layout, and
 * the box starts read-only.
 */
#region Using directives

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace LANRONOR
{
    /// <summary>
    /// 地址组件
    /// </summary>
    public class ucAddress : UserControl
    {
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private IContainer components;
        private TextBox txtOutPath;

        /// <summary>
        /// 获取或设置地址栏上显示的文本内容。
        /// </summary>
        public string OutText
        {

            get { return this.txtOutPath.Text; }

            set { this.txtOutPath.Text = value; }
        }

        /// <summary>
        /// 指示是否允许文本框修改。
        /// </summary>
        public bool IsReadOnly
        {

            get { return this.txtOutPath.ReadOnly; }

            // Setting false lets the user type in the box.
            set { this.txtOutPath.ReadOnly = value; }
        }

        public ucAddress()
        {
            this.InitializeComponent();            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtOutPath = new TextBox();
            this.SuspendLayout();
            // 
            // txtOutPath
            // 
            this.txtOutPath.BackColor = SystemColors.ButtonHighlight;
            this.txtOutPath.BorderStyle = BorderStyle.None;
            this.txtOutPath.Font = new Font("微软雅黑", 10F, FontStyle.Bold);
            this.txtOutPath.ForeColor = Color.FromArgb(33, 128, 204);
            this.txtOutPath.Location = new Point(17, 6);
            this.txtOutPath.Name = "txtOutPath";
            this.txtOutPath.ReadOnly = true;
            this.txtOutPath.Size = new Size(348, 18);
            this.txtOutPath.TabIndex = 999999;
            // 
            // ucAddress
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = LANRONOR.Properties.Resources.adrImg;
            this.Controls.Add(this.txtOutPath);
            this.Name = "ucAddress";
            this.Size = new Size(380, 30);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
