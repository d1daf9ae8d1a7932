namespace SelviTia
{
    partial class JdkAndTomcatInstall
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JdkAndTomcatInstall));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tomcat7 = new System.Windows.Forms.CheckBox();
            this.tomcat8 = new System.Windows.Forms.CheckBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lbmsg = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.btnInstall = new System.Windows.Forms.Button();
            this.bgwOneKey = new System.ComponentModel.BackgroundWorker();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.jre8 = new System.Windows.Forms.CheckBox();
            this.jre7 = new System.Windows.Forms.CheckBox();
            this.lbtxt = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tomcat7);
            this.groupBox2.Controls.Add(this.tomcat8);
            this.groupBox2.Location = new System.Drawing.Point(29, 83);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(411, 64);
            this.groupBox2.TabIndex = 52;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Tomcat安装包";
            // 
            // tomcat7
            // 
            this.tomcat7.AutoSize = true;
            this.tomcat7.Checked = true;
            this.tomcat7.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tomcat7.Location = new System.Drawing.Point(22, 30);
            this.tomcat7.Name = "tomcat7";
            this.tomcat7.Size = new System.Drawing.Size(144, 16);
            this.tomcat7.TabIndex = 2;
            this.tomcat7.Text = "apache-tomcat-7.0.72";
            this.tomcat7.UseVisualStyleBackColor = true;
            this.tomcat7.CheckedChanged += new System.EventHandler(this.tomcat7_CheckedChanged);
            // 
            // tomcat8
            // 
            this.tomcat8.AutoSize = true;
            this.tomcat8.Location = new System.Drawing.Point(199, 30);
            this.tomcat8.Name = "tomcat8";
            this.tomcat8.Size = new System.Drawing.Size(138, 16);
            this.tomcat8.TabIndex = 4;
            this.tomcat8.Text = "apache-tomcat-8.5.5";
            this.tomcat8.UseVisualStyleBackColor = true;
            this.tomcat8.CheckedChanged += new System.EventHandler(this.tomcat8_CheckedChanged);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(240, 180);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(155, 16);
            this.progressBar1.TabIndex = 57;
            // 
            // lbmsg
            // 
            this.lbmsg.AutoSize = true;
            this.lbmsg.Location = new System.Drawing.Point(34, 183);
            this.lbmsg.Name = "lbmsg";
            this.lbmsg.Size = new System.Drawing.Size(161, 12);
            this.lbmsg.TabIndex = 56;
            this.lbmsg.Text = "请勾选需要安装或卸载的软件";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(407, 182);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(17, 12);
            this.label12.TabIndex = 55;
            this.label12.Text = "0%";
            // 
            // btnInstall
            // 
            this.btnInstall.Location = new System.Drawing.Point(319, 215);
            this.btnInstall.Name = "btnInstall";
            this.btnInstall.Size = new System.Drawing.Size(121, 39);
            this.btnInstall.TabIndex = 53;
            this.btnInstall.Text = "一键安装";
            this.btnInstall.UseVisualStyleBackColor = true;
            this.btnInstall.Click += new System.EventHandler(this.btnInstall_Click);
            // 
            // bgwOneKey
            // 
            this.bgwOneKey.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwOneKey_DoWork);
            this.bgwOneKey.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwOneKey_RunWorkerCompleted);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.jre8);
            this.groupBox3.Controls.Add(this.jre7);
            this.groupBox3.Location = new System.Drawing.Point(29, 15);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(411, 54);
            this.groupBox3.TabIndex = 59;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "JRE安装包";
            // 
            // jre8
            // 
            this.jre8.AutoSize = true;
            this.jre8.Location = new System.Drawing.Point(199, 23);
            this.jre8.Name = "jre8";
            this.jre8.Size = new System.Drawing.Size(60, 16);
            this.jre8.TabIndex = 51;
            this.jre8.Text = "jre1.8";
            this.jre8.UseVisualStyleBackColor = true;
            this.jre8.CheckedChanged += new System.EventHandler(this.jre8_CheckedChanged);
            // 
            // jre7
            // 
            this.jre7.AutoSize = true;
            this.jre7.Checked = true;
            this.jre7.CheckState = System.Windows.Forms.CheckState.Checked;
            this.jre7.Location = new System.Drawing.Point(24, 23);
            this.jre7.Name = "jre7";
            this.jre7.Size = new System.Drawing.Size(60, 16);
            this.jre7.TabIndex = 50;
            this.jre7.Text = "jre1.7";
            this.jre7.UseVisualStyleBackColor = true;
            this.jre7.CheckedChanged += new System.EventHandler(this.jre7_CheckedChanged);
            // 
            // lbtxt
            // 
            this.lbtxt.AutoSize = true;
            this.lbtxt.ForeColor = System.Drawing.Color.Blue;
            this.lbtxt.Location = new System.Drawing.Point(34, 221);
            this.lbtxt.Name = "lbtxt";
            this.lbtxt.Size = new System.Drawing.Size(0, 12);
            this.lbtxt.TabIndex = 50;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(35, 159);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(269, 12);
            this.label1.TabIndex = 58;
            this.label1.Text = "注：如果复选框状态为不可用，表示该程序已安装";
            // 
            // JdkAndTomcatInstall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(476, 275);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lbmsg);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.btnInstall);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.lbtxt);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "JdkAndTomcatInstall";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Jre和Tomcat一键安装";
            this.Load += new System.EventHandler(this.JdkAndTomcatInstall_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox tomcat7;
        private System.Windows.Forms.CheckBox tomcat8;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lbmsg;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btnInstall;
        private System.ComponentModel.BackgroundWorker bgwOneKey;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox jre8;
        private System.Windows.Forms.CheckBox jre7;
        private System.Windows.Forms.Label lbtxt;
        private System.Windows.Forms.Label label1;
    }
}
