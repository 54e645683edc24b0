namespace daltavik.Controls
{
    partial class CustomSideBarItem
    {
        public System.Windows.Forms.Label headerText;
        public System.Windows.Forms.Panel innerPanel;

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
            this.headerText = new System.Windows.Forms.Label();
            this.innerPanel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // headerText
            // 
            this.headerText.BackColor = System.Drawing.Color.Gainsboro;
            this.headerText.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerText.Location = new System.Drawing.Point(0, 0);
            this.headerText.Name = "headerText";
            this.headerText.Size = new System.Drawing.Size(202, 20);
            this.headerText.TabIndex = 0;
            this.headerText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // innerPanel
            // 
            this.innerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.innerPanel.Location = new System.Drawing.Point(0, 20);
            this.innerPanel.Name = "innerPanel";
            this.innerPanel.Size = new System.Drawing.Size(202, 130);
            this.innerPanel.TabIndex = 1;
            // 
            // CustomSideBarItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.innerPanel);
            this.Controls.Add(this.headerText);
            this.Name = "CustomSideBarItem";
            this.Size = new System.Drawing.Size(202, 150);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
