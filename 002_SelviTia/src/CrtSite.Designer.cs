namespace SelviTia
{
    partial class CrtSite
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

        protected System.Windows.Forms.Label Caption(string text, int y)
        {
            System.Windows.Forms.Label l = new System.Windows.Forms.Label();
            l.AutoSize = true;
            l.Location = new System.Drawing.Point(20, y + 4);
            l.Text = text;
            this.Controls.Add(l);
            return l;
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CrtSite));
            this.txtSite = new System.Windows.Forms.TextBox();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.txtDomain = new System.Windows.Forms.TextBox();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.btnPath = new System.Windows.Forms.Button();
            this.txtFtpPwd = new System.Windows.Forms.TextBox();
            this.cmbPhp = new System.Windows.Forms.ComboBox();
            this.cmbPool = new System.Windows.Forms.ComboBox();
            this.ckbDb = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            Caption("站点名：", 15);
            Caption("IP地址：", 45);
            Caption("域名：", 75);
            Caption("端口：", 155);
            Caption("路径：", 185);
            Caption("FTP密码：", 215);
            Caption("PHP版本：", 245);
            Caption("应用池：", 275);
            // 
            // txtSite
            // 
            this.txtSite.Location = new System.Drawing.Point(110, 15);
            this.txtSite.Name = "txtSite";
            this.txtSite.Size = new System.Drawing.Size(240, 21);
            this.txtSite.TabIndex = 0;
            this.txtSite.TextChanged += new System.EventHandler(this.txtSite_TextChanged);
            // 
            // txtIP
            // 
            this.txtIP.Location = new System.Drawing.Point(110, 45);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(240, 21);
            this.txtIP.TabIndex = 1;
            this.txtIP.Text = "*";
            // 
            // txtDomain (one domain a line)
            // 
            this.txtDomain.AcceptsReturn = true;
            this.txtDomain.Location = new System.Drawing.Point(110, 75);
            this.txtDomain.Multiline = true;
            this.txtDomain.Name = "txtDomain";
            this.txtDomain.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDomain.Size = new System.Drawing.Size(240, 70);
            this.txtDomain.TabIndex = 2;
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(110, 155);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(240, 21);
            this.txtPort.TabIndex = 3;
            this.txtPort.Text = "80";
            // 
            // txtPath
            // 
            this.txtPath.Location = new System.Drawing.Point(110, 185);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(180, 21);
            this.txtPath.TabIndex = 4;
            // 
            // btnPath
            // 
            this.btnPath.Location = new System.Drawing.Point(295, 184);
            this.btnPath.Name = "btnPath";
            this.btnPath.Size = new System.Drawing.Size(55, 23);
            this.btnPath.TabIndex = 5;
            this.btnPath.Text = "浏览";
            this.btnPath.UseVisualStyleBackColor = true;
            this.btnPath.Click += new System.EventHandler(this.btnPath_Click);
            // 
            // txtFtpPwd
            // 
            this.txtFtpPwd.Location = new System.Drawing.Point(110, 215);
            this.txtFtpPwd.Name = "txtFtpPwd";
            this.txtFtpPwd.Size = new System.Drawing.Size(240, 21);
            this.txtFtpPwd.TabIndex = 6;
            // 
            // cmbPhp
            // 
            this.cmbPhp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPhp.Items.AddRange(new object[] { "暂无", "PHP5.2", "PHP5.3", "PHP5.4", "PHP5.5", "PHP5.6", "PHP7.0" });
            this.cmbPhp.Location = new System.Drawing.Point(110, 245);
            this.cmbPhp.Name = "cmbPhp";
            this.cmbPhp.Size = new System.Drawing.Size(240, 20);
            this.cmbPhp.TabIndex = 7;
            // 
            // cmbPool (empty: a pool named after the site)
            // 
            this.cmbPool.Location = new System.Drawing.Point(110, 275);
            this.cmbPool.Name = "cmbPool";
            this.cmbPool.Size = new System.Drawing.Size(240, 20);
            this.cmbPool.TabIndex = 8;
            // 
            // ckbDb
            // 
            this.ckbDb.AutoSize = true;
            this.ckbDb.Location = new System.Drawing.Point(110, 305);
            this.ckbDb.Name = "ckbDb";
            this.ckbDb.TabIndex = 9;
            this.ckbDb.Text = "同时创建同名MySQL数据库";
            this.ckbDb.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(150, 335);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 28);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "创建站点";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // CrtSite
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 380);
            this.Controls.Add(this.txtSite);
            this.Controls.Add(this.txtIP);
            this.Controls.Add(this.txtDomain);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.btnPath);
            this.Controls.Add(this.txtFtpPwd);
            this.Controls.Add(this.cmbPhp);
            this.Controls.Add(this.cmbPool);
            this.Controls.Add(this.ckbDb);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CrtSite";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "新建站点";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected System.Windows.Forms.TextBox txtSite;
        protected System.Windows.Forms.TextBox txtIP;
        protected System.Windows.Forms.TextBox txtDomain;
        protected System.Windows.Forms.TextBox txtPort;
        protected System.Windows.Forms.TextBox txtPath;
        protected System.Windows.Forms.Button btnPath;
        protected System.Windows.Forms.TextBox txtFtpPwd;
        protected System.Windows.Forms.ComboBox cmbPhp;
        protected System.Windows.Forms.ComboBox cmbPool;
        protected System.Windows.Forms.CheckBox ckbDb;
        protected System.Windows.Forms.Button btnOK;
    }
}
