namespace LANRONOR
{
    partial class ucProductButton
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblText = new System.Windows.Forms.Label();
            this.pgImg = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pgImg)).BeginInit();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.BackColor = System.Drawing.Color.Transparent;
            this.lblText.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblText.Location = new System.Drawing.Point(38, 8);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(102, 17);
            this.lblText.TabIndex = 5;
            this.lblText.Text = "全方位PDF转换器";
            this.lblText.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pgImg_MouseClick);
            this.lblText.MouseEnter += new System.EventHandler(this.pgImg_MouseEnter);
            this.lblText.MouseLeave += new System.EventHandler(this.pgImg_MouseLeave);
            this.lblText.MouseHover += new System.EventHandler(this.lblText_MouseHover);
            // 
            // pgImg
            // 
            this.pgImg.Image = global::LANRONOR.Properties.Resources.logo28;
            this.pgImg.Location = new System.Drawing.Point(8, 2);
            this.pgImg.Name = "pgImg";
            this.pgImg.Size = new System.Drawing.Size(28, 28);
            this.pgImg.TabIndex = 4;
            this.pgImg.TabStop = false;
            this.pgImg.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pgImg_MouseClick);
            this.pgImg.MouseEnter += new System.EventHandler(this.pgImg_MouseEnter);
            this.pgImg.MouseLeave += new System.EventHandler(this.pgImg_MouseLeave);
            this.pgImg.MouseHover += new System.EventHandler(this.pgImg_MouseHover);
            // 
            // ucProductButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.pgImg);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "ucProductButton";
            this.Size = new System.Drawing.Size(148, 34);
            this.MouseHover += new System.EventHandler(this.ucProductButton_MouseHover);
            ((System.ComponentModel.ISupportInitialize)(this.pgImg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.PictureBox pgImg;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
