namespace ZalbeRio.AddWater
{
    partial class Water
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFolder = new System.Windows.Forms.Label();
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.lblText = new System.Windows.Forms.Label();
            this.txtText = new System.Windows.Forms.TextBox();
            this.btnAddWater = new System.Windows.Forms.Button();
            this.lblOrderCode = new System.Windows.Forms.Label();
            this.txtOrderCode = new System.Windows.Forms.TextBox();
            this.lblRegeditCode = new System.Windows.Forms.Label();
            this.txtRegeditCode = new System.Windows.Forms.TextBox();
            this.btnRegedit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblFolder
            // 
            this.lblFolder.AutoSize = true;
            this.lblFolder.Location = new System.Drawing.Point(12, 15);
            this.lblFolder.Name = "lblFolder";
            this.lblFolder.TabIndex = 0;
            this.lblFolder.Text = "图片文件夹：";
            // 
            // txtFolder
            // 
            this.txtFolder.Location = new System.Drawing.Point(100, 12);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.Size = new System.Drawing.Size(340, 21);
            this.txtFolder.TabIndex = 1;
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Location = new System.Drawing.Point(12, 45);
            this.lblText.Name = "lblText";
            this.lblText.TabIndex = 2;
            this.lblText.Text = "水印文字：";
            // 
            // txtText
            // 
            this.txtText.Location = new System.Drawing.Point(100, 42);
            this.txtText.Name = "txtText";
            this.txtText.Size = new System.Drawing.Size(340, 21);
            this.txtText.TabIndex = 3;
            // 
            // btnAddWater
            // 
            this.btnAddWater.Location = new System.Drawing.Point(100, 72);
            this.btnAddWater.Name = "btnAddWater";
            this.btnAddWater.Size = new System.Drawing.Size(100, 25);
            this.btnAddWater.TabIndex = 4;
            this.btnAddWater.Text = "添加水印";
            this.btnAddWater.Click += new System.EventHandler(this.btnAddWater_Click);
            // 
            // lblOrderCode
            // 
            this.lblOrderCode.AutoSize = true;
            this.lblOrderCode.Location = new System.Drawing.Point(12, 125);
            this.lblOrderCode.Name = "lblOrderCode";
            this.lblOrderCode.TabIndex = 5;
            this.lblOrderCode.Text = "机器码：";
            // 
            // txtOrderCode
            // 
            this.txtOrderCode.Location = new System.Drawing.Point(100, 122);
            this.txtOrderCode.Name = "txtOrderCode";
            this.txtOrderCode.ReadOnly = true;
            this.txtOrderCode.Size = new System.Drawing.Size(340, 21);
            this.txtOrderCode.TabIndex = 6;
            // 
            // lblRegeditCode
            // 
            this.lblRegeditCode.AutoSize = true;
            this.lblRegeditCode.Location = new System.Drawing.Point(12, 155);
            this.lblRegeditCode.Name = "lblRegeditCode";
            this.lblRegeditCode.TabIndex = 7;
            this.lblRegeditCode.Text = "注册码：";
            // 
            // txtRegeditCode
            // 
            this.txtRegeditCode.Location = new System.Drawing.Point(100, 152);
            this.txtRegeditCode.Name = "txtRegeditCode";
            this.txtRegeditCode.Size = new System.Drawing.Size(340, 21);
            this.txtRegeditCode.TabIndex = 8;
            // 
            // btnRegedit
            // 
            this.btnRegedit.Location = new System.Drawing.Point(100, 182);
            this.btnRegedit.Name = "btnRegedit";
            this.btnRegedit.Size = new System.Drawing.Size(100, 25);
            this.btnRegedit.TabIndex = 9;
            this.btnRegedit.Text = "注册";
            this.btnRegedit.Click += new System.EventHandler(this.btnRegedit_Click);
            // 
            // Water
            // 
            this.ClientSize = new System.Drawing.Size(460, 220);
            this.Controls.Add(this.lblFolder);
            this.Controls.Add(this.txtFolder);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.txtText);
            this.Controls.Add(this.btnAddWater);
            this.Controls.Add(this.lblOrderCode);
            this.Controls.Add(this.txtOrderCode);
            this.Controls.Add(this.lblRegeditCode);
            this.Controls.Add(this.txtRegeditCode);
            this.Controls.Add(this.btnRegedit);
            this.Name = "Water";
            this.Text = "ZalbeRio 加水印";
            this.Load += new System.EventHandler(this.Water_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblFolder;
        private System.Windows.Forms.TextBox txtFolder;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.TextBox txtText;
        private System.Windows.Forms.Button btnAddWater;
        private System.Windows.Forms.Label lblOrderCode;
        private System.Windows.Forms.TextBox txtOrderCode;
        private System.Windows.Forms.Label lblRegeditCode;
        private System.Windows.Forms.TextBox txtRegeditCode;
        private System.Windows.Forms.Button btnRegedit;
    }
}
