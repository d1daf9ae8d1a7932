namespace SelviTia
{
    partial class SqlBackUp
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SqlBackUp));
            this.label1 = new System.Windows.Forms.Label();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.btnbro = new System.Windows.Forms.Button();
            this.btnLocal = new System.Windows.Forms.Button();
            this.btnCloud = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 24);
            this.label1.Name = "label1";
            this.label1.Text = "保存路径：";
            // 
            // txtPath
            // 
            this.txtPath.Location = new System.Drawing.Point(90, 20);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(170, 21);
            this.txtPath.TabIndex = 0;
            // 
            // btnbro
            // 
            this.btnbro.Location = new System.Drawing.Point(264, 19);
            this.btnbro.Name = "btnbro";
            this.btnbro.Size = new System.Drawing.Size(30, 23);
            this.btnbro.TabIndex = 1;
            this.btnbro.Text = "...";
            this.btnbro.UseVisualStyleBackColor = true;
            this.btnbro.Click += new System.EventHandler(this.btnbro_Click);
            // 
            // btnLocal
            // 
            this.btnLocal.Location = new System.Drawing.Point(90, 56);
            this.btnLocal.Name = "btnLocal";
            this.btnLocal.Size = new System.Drawing.Size(157, 32);
            this.btnLocal.TabIndex = 2;
            this.btnLocal.Text = "备份到本地";
            this.btnLocal.UseVisualStyleBackColor = true;
            this.btnLocal.Click += new System.EventHandler(this.btnLocal_Click);
            // 
            // btnCloud
            // 
            this.btnCloud.Location = new System.Drawing.Point(90, 98);
            this.btnCloud.Name = "btnCloud";
            this.btnCloud.Size = new System.Drawing.Size(157, 32);
            this.btnCloud.TabIndex = 3;
            this.btnCloud.Text = "备份到云端";
            this.btnCloud.UseVisualStyleBackColor = true;
            this.btnCloud.Click += new System.EventHandler(this.btnCloud_Click);
            // 
            // SqlBackUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 150);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.btnbro);
            this.Controls.Add(this.btnLocal);
            this.Controls.Add(this.btnCloud);
            this.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SqlBackUp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数据库备份";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.Button btnbro;
        private System.Windows.Forms.Button btnLocal;
        private System.Windows.Forms.Button btnCloud;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
