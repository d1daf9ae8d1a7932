/*
 * A small dialog that changes a server's listening port. The type field selects Apache, Nginx or
 * Tomcat handling in HelperClass.modport. On confirm it validates the number, stops the named
 * Windows service, edits the configuration under serverpath, and starts the service again. After a
 * successful edit it sets state and records the new port through ModapachePortXml. The two
 * subclasses only fix the type and service name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SelviTia.Helper;

namespace SelviTia
{
    public class ModApachePort : Form
    {
        public string serverpath;
        public string servername;
        private Button btnOK;
        private HelperClass hc = new HelperClass();
        private Label label1;
        private Label label2;
        /// <summary>
        /// Becomes true only after a successful edit, so the caller can read it once the dialog
        /// closes to see whether the port changed.
        /// </summary>
        public bool state = false;
        /// <summary>
        /// 0 Apache，1 Nginx，2 Tomcat
        /// </summary>
        public int type;
        private TextBox txtnewport;
        private IContainer components = null;

        public ModApachePort(string serpath, string sername)
        {
            this.InitializeComponent();
            this.serverpath = serpath;
            this.servername = sername;
        }

        /// <summary>
        /// Runs the two-argument constructor first and then sets type. Built with the two-argument
        /// form alone, type stays 0.
        /// </summary>
        public ModApachePort(string serpath, string sername, int type) : this(serpath, sername)
        {
            this.type = type;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A failure is shown; the service is started again whether or not the edit succeeded.
            try
            {
                string s = this.txtnewport.Text.Trim();
                if (this.hc.IsIPPort(s))
                {
                    string[] cmd = new string[] { "net stop " + this.servername };
                    // An empty service name skips both net commands. ModNginxPort relies on this.
                    if (this.servername != "")
                        HelperClass.Cmd(cmd);
                    bool flag = false;
                    try
                    {
                        flag = this.hc.modport(this.type, this.serverpath, s);
                    }
                    finally
                    {
                        // Runs in finally so that a service stopped above is started again even if
                        // modport throws.
                        cmd = new string[] { "net start " + this.servername };
                        if (this.servername != "")
                            HelperClass.Cmd(cmd);
                    }
                    if (flag)
                    {
                        this.state = true;
                        // ProXml is indexed by the same type value, so the recorded port goes to
                        // the entry for this server kind.
                        this.hc.ModapachePortXml(s, HelperClass.ProXml[this.type]);
                        // The dialog closes only after the user acknowledges success. On failure
                        // it stays open for another try.
                        if (MessageBox.Show("修改成功！", "提示", MessageBoxButtons.OK) == DialogResult.OK)
                        {
                            this.Close();
                        }
                    }
                    else
                    {
                        MessageBox.Show("修改失败！");
                    }
                }
                else
                {
                    MessageBox.Show("端口号输入不符合规则");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(SelviTia.ModApachePort));
            this.label2 = new Label();
            this.btnOK = new Button();
            this.txtnewport = new TextBox();
            this.label1 = new Label();
            base.SuspendLayout();
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.Red;
            this.label2.Location = new Point(0x1f, 0x53);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0xad, 12);
            this.label2.TabIndex = 11;
            this.label2.Text = "注：端口号为0到65535之间数字";
            this.btnOK.Location = new Point(0x73, 0x2f);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x4b, 0x1c);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "确认";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.txtnewport.Location = new Point(0x75, 12);
            this.txtnewport.Name = "txtnewport";
            this.txtnewport.Size = new Size(0x49, 0x15);
            this.txtnewport.TabIndex = 9;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x38, 0x10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x41, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "新端口号：";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0xea, 0x6a);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.txtnewport);
            base.Controls.Add(this.label1);
            base.Font = new Font("新宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.Name = "ModApachePort";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "修改端口号";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }

    /// <summary>
    /// nginx的端口（nginx.conf的listen）；重启由调用者做
    /// </summary>
    public class ModNginxPort : ModApachePort
    {
        /// <summary>
        /// Type 1 with an empty service name makes btnOK edit the file without stopping or starting
        /// any service.
        /// </summary>
        public ModNginxPort(string ngpath) : base(ngpath, "", 1)
        {
        }
    }

    /// <summary>
    /// tomcat的端口（server.xml的HTTP连接器），服务随之重启
    /// </summary>
    public class ModTomcatPort : ModApachePort
    {
        /// <summary>
        /// Type 2 routes modport and ProXml to the Tomcat entries, and the given service name is
        /// stopped and restarted around the edit.
        /// </summary>
        public ModTomcatPort(string serverpath, string servername) : base(serverpath, servername, 2)
        {
        }
    }
}
