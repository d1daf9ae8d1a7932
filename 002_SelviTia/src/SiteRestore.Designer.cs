namespace SelviTia
{
    partial class SiteRestore
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SiteRestore));
            this.btnFTP = new System.Windows.Forms.Button();
            this.btnCloud = new System.Windows.Forms.Button();
            this.btnLocal = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnFTP
            // 
            this.btnFTP.Location = new System.Drawing.Point(51, 48);
            this.btnFTP.Name = "btnFTP";
            this.btnFTP.Size = new System.Drawing.Size(157, 33);
            this.btnFTP.TabIndex = 5;
            this.btnFTP.Text = "从FTP备份还原";
            this.btnFTP.UseVisualStyleBackColor = true;
            this.btnFTP.Visible = false;
            this.btnFTP.Click += new System.EventHandler(this.btnFTP_Click);
            // 
            // btnCloud
            // 
            this.btnCloud.Location = new System.Drawing.Point(51, 73);
            this.btnCloud.Name = "btnCloud";
            this.btnCloud.Size = new System.Drawing.Size(157, 32);
            this.btnCloud.TabIndex = 4;
            this.btnCloud.Text = "从云端备份还原";
            this.btnCloud.UseVisualStyleBackColor = true;
            this.btnCloud.Click += new System.EventHandler(this.btnCloud_Click);
            // 
            // btnLocal
            // 
            this.btnLocal.Location = new System.Drawing.Point(51, 24);
            this.btnLocal.Name = "btnLocal";
            this.btnLocal.Size = new System.Drawing.Size(157, 33);
            this.btnLocal.TabIndex = 3;
            this.btnLocal.Text = "从本地备份还原";
            this.btnLocal.UseVisualStyleBackColor = true;
            this.btnLocal.Click += new System.EventHandler(this.btnLocal_Click);
            // 
            // SiteRestore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(262, 124);
            this.Controls.Add(this.btnFTP);
            this.Controls.Add(this.btnCloud);
            this.Controls.Add(this.btnLocal);
            this.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SiteRestore";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "站点还原";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnFTP;
        private System.Windows.Forms.Button btnCloud;
        private System.Windows.Forms.Button btnLocal;
    }
}
