/*
 * Combines a picture and a text label into one clickable button. The children's mouse events are
 * re-raised as this control's own events, so handlers attached to the button fire wherever the
 * pointer is over it. The properties read and write the child controls directly. A hover sets
 * matching tooltip text on both children, chosen by the label's current text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LANRONOR
{
    /// <summary>
    /// 自定义按钮
    /// </summary>
    [DefaultEvent("MouseClick")]
    public partial class ucProductButton : UserControl
    {
        public ucProductButton()
        {
            // This creates lblText, pgImg and toolTip1, which every property and handler below
            // uses, so it must run first.
            InitializeComponent();
        }
        /// <summary>
        /// 图片图标
        /// </summary>
        public Image SImg
        {
            get
            {
                return this.pgImg.Image;
            }
            set
            {
                this.pgImg.Image = value;
            }
        }
        /// <summary>
        /// 文字字体颜色
        /// </summary>
        public System.Drawing.Color PriceForeColor
        {
            get
            {
                return this.lblText.ForeColor;
            }
            set
            {
                this.lblText.ForeColor = value;
            }
        }
        /// <summary>
        /// 文字
        /// </summary>
        public string SText
        {
            get
            {
                return this.lblText.Text;
            }
            set
            {
                this.lblText.Text = value;
            }
        }
        /// <summary>
        /// 鼠标点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pgImg_MouseClick(object sender, MouseEventArgs e)
        {
            // Only left clicks are forwarded, so right or middle clicks on the picture or label
            // raise no MouseClick on this control.
            if (e.Button == MouseButtons.Left)
            {
                this.OnMouseClick(e);
            }
        }
        //鼠标移动过事件
        private void pgImg_MouseEnter(object sender, EventArgs e)
        {
            this.OnMouseEnter(e);
        }

        //鼠标移动开事件 
        private void pgImg_MouseLeave(object sender, EventArgs e)
        {
            this.OnMouseLeave(e);
        }
        //鼠标悬停事件
        private void lblText_MouseHover(object sender, EventArgs e)
        {
            // Re-raising MouseHover on the control runs ucProductButton_MouseHover, which is
            // subscribed in the designer, so hovering a child also sets the tooltips.
            this.OnMouseHover(e);
        }
        private void pgImg_MouseHover(object sender, EventArgs e)
        {
            this.OnMouseHover(e);
        }

        /// <summary>
        /// 添加提示文字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucProductButton_MouseHover(object sender, EventArgs e)
        {
            string str = this.lblText.Text;
            // The text must match a case exactly. Any other text reaches default, which leaves any
            // tooltip set earlier unchanged.
            switch (str)
            {
                case "全方位PDF转换器":
                    // Both children get the same tooltip, because they cover most of the control's
                    // surface.
                    this.toolTip1.SetToolTip(this.pgImg, "可以将PDF互转成Word丶PPT，Excel丶JPG等格式");
                    this.toolTip1.SetToolTip(this.lblText, "可以将PDF互转成Word丶PPT，Excel丶JPG等格式");
                    break;
                case "全方位视频转换器":
                    this.toolTip1.SetToolTip(this.pgImg, "可以将mp4,flv,mkv...等等各种视频格式转换");
                    this.toolTip1.SetToolTip(this.lblText, "可以将mp4,flv,mkv...等等各种视频格式转换");
                    break;
                case "全方位数据恢复":
                    this.toolTip1.SetToolTip(this.pgImg, "可以将电脑误删除的文件找回");
                    this.toolTip1.SetToolTip(this.lblText, "可以将电脑误删除的文件找回");
                    break;
                default:
                    break;
            }
        }
    }
}
