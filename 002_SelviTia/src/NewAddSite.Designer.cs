namespace SelviTia
{
    partial class NewAddSite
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewAddSite));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtname = new System.Windows.Forms.TextBox();
            this.txtdns = new System.Windows.Forms.TextBox();
            this.txtport = new System.Windows.Forms.TextBox();
            this.txtpath = new System.Windows.Forms.TextBox();
            this.txtftppwd = new System.Windows.Forms.TextBox();
            this.lbmsg = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 20);
            this.label1.Name = "label1";
            this.label1.Text = "站点名称：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 50);
            this.label2.Name = "label2";
            this.label2.Text = "域名(每行一个)：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(24, 122);
            this.label3.Name = "label3";
            this.label3.Text = "端口号：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(24, 152);
            this.label4.Name = "label4";
            this.label4.Text = "站点目录：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(24, 182);
            this.label5.Name = "label5";
            this.label5.Text = "FTP密码：";
            // 
            // txtname
            // 
            this.txtname.Location = new System.Drawing.Point(130, 16);
            this.txtname.Name = "txtname";
            this.txtname.Size = new System.Drawing.Size(220, 21);
            this.txtname.TabIndex = 0;
            // 
            // txtdns
            // 
            this.txtdns.Location = new System.Drawing.Point(130, 46);
            this.txtdns.Multiline = true;
            this.txtdns.Name = "txtdns";
            this.txtdns.Size = new System.Drawing.Size(220, 62);
            this.txtdns.TabIndex = 1;
            // 
            // txtport
            // 
            this.txtport.Location = new System.Drawing.Point(130, 118);
            this.txtport.Name = "txtport";
            this.txtport.Size = new System.Drawing.Size(80, 21);
            this.txtport.TabIndex = 2;
            // 
            // txtpath
            // 
            this.txtpath.Location = new System.Drawing.Point(130, 148);
            this.txtpath.Name = "txtpath";
            this.txtpath.Size = new System.Drawing.Size(220, 21);
            this.txtpath.TabIndex = 3;
            // 
            // txtftppwd
            // 
            this.txtftppwd.Location = new System.Drawing.Point(130, 178);
            this.txtftppwd.Name = "txtftppwd";
            this.txtftppwd.Size = new System.Drawing.Size(220, 21);
            this.txtftppwd.TabIndex = 4;
            // 
            // lbmsg
            // 
            this.lbmsg.AutoSize = true;
            this.lbmsg.ForeColor = System.Drawing.Color.Red;
            this.lbmsg.Location = new System.Drawing.Point(24, 210);
            this.lbmsg.Name = "lbmsg";
            this.lbmsg.Text = "注：端口、站点目录为空时使用服务器的默认端口和目录";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(150, 236);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 28);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // NewAddSite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 278);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtname);
            this.Controls.Add(this.txtdns);
            this.Controls.Add(this.txtport);
            this.Controls.Add(this.txtpath);
            this.Controls.Add(this.txtftppwd);
            this.Controls.Add(this.lbmsg);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewAddSite";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "新增站点";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtname;
        private System.Windows.Forms.TextBox txtdns;
        private System.Windows.Forms.TextBox txtport;
        private System.Windows.Forms.TextBox txtpath;
        private System.Windows.Forms.TextBox txtftppwd;
        private System.Windows.Forms.Label lbmsg;
        private System.Windows.Forms.Button btnOK;
    }
}
