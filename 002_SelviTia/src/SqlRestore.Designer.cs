namespace SelviTia
{
    partial class SqlRestore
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SqlRestore));
            this.label1 = new System.Windows.Forms.Label();
            this.txtFile = new System.Windows.Forms.TextBox();
            this.btnbro = new System.Windows.Forms.Button();
            this.btnLocal = new System.Windows.Forms.Button();
            this.btnCloud = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbBak = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 24);
            this.label1.Name = "label1";
            this.label1.Text = "备份文件：";
            // 
            // txtFile
            // 
            this.txtFile.Location = new System.Drawing.Point(90, 20);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(170, 21);
            this.txtFile.TabIndex = 0;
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
            this.btnLocal.Text = "从本地备份还原";
            this.btnLocal.UseVisualStyleBackColor = true;
            this.btnLocal.Click += new System.EventHandler(this.btnLocal_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 104);
            this.label2.Name = "label2";
            this.label2.Text = "云端备份：";
            // 
            // cmbBak
            // 
            this.cmbBak.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBak.Location = new System.Drawing.Point(90, 100);
            this.cmbBak.Name = "cmbBak";
            this.cmbBak.Size = new System.Drawing.Size(204, 20);
            this.cmbBak.TabIndex = 3;
            // 
            // btnCloud
            // 
            this.btnCloud.Location = new System.Drawing.Point(90, 130);
            this.btnCloud.Name = "btnCloud";
            this.btnCloud.Size = new System.Drawing.Size(157, 32);
            this.btnCloud.TabIndex = 4;
            this.btnCloud.Text = "从云端备份还原";
            this.btnCloud.UseVisualStyleBackColor = true;
            this.btnCloud.Click += new System.EventHandler(this.btnCloud_Click);
            // 
            // SqlRestore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 182);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtFile);
            this.Controls.Add(this.btnbro);
            this.Controls.Add(this.btnLocal);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbBak);
            this.Controls.Add(this.btnCloud);
            this.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SqlRestore";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数据库还原";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtFile;
        private System.Windows.Forms.Button btnbro;
        private System.Windows.Forms.Button btnLocal;
        private System.Windows.Forms.Button btnCloud;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbBak;
    }
}
