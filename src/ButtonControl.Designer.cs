namespace daltavik.Controls
{
    partial class ButtonControl
    {
        public System.Windows.Forms.Label buttonText;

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

        private void InitializeComponent()
        {
            this.buttonText = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonText
            // 
            this.buttonText.AutoSize = true;
            this.buttonText.Location = new System.Drawing.Point(31, 14);
            this.buttonText.Name = "buttonText";
            this.buttonText.Size = new System.Drawing.Size(0, 12);
            this.buttonText.TabIndex = 0;
            this.buttonText.Click += new System.EventHandler(this.buttonText_Click);
            // 
            // ButtonControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.buttonText);
            this.Name = "ButtonControl";
            this.Size = new System.Drawing.Size(127, 52);
            this.Load += new System.EventHandler(this.ButtonControl_Load);
            this.MouseLeave += new System.EventHandler(this.ButtonControl_MouseLeave);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ButtonControl_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ButtonControl_MouseDown);
            this.Resize += new System.EventHandler(this.ButtonControl_Resize);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ButtonControl_MouseUp);
            this.EnabledChanged += new System.EventHandler(this.ButtonControl_EnabledChanged);
            this.MouseEnter += new System.EventHandler(this.ButtonControl_MouseEnter);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
