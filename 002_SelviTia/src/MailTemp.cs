/*
 * A Windows form for editing an email notification template. On load it fills its fields from
 * EmailXml.xml and EmailXml.html in the startup folder, using HelperClass.readEmailXml (a record
 * split on '＃') and readEmailHtml. On save it checks the sender address and password and turns the
 * radio buttons and time picker into a day count and an "hour:minute" string. It then hands every
 * field to HelperClass.crtEmailXml, and the string that call returns is what the user sees.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SelviTia.Helper;

namespace SelviTia
{
    public class MailTemp : Form
    {
        private Label label7;
        private TextBox txtPwd;
        private Label label6;
        private RadioButton rbday7;
        private RadioButton rbday3;
        private RadioButton rbday1;
        private Label label3;
        private TextBox txtAddresser;
        private Label label2;
        private Label label4;
        private McDull.Windows.Forms.HTMLTextBox htmlTextBoxBody;
        private Label label1;
        private Button BtnOK;
        private Label label5;
        private TextBox txtName;
        private Label label10;
        private Label label9;
        private LinkLabel linkCode;
        private Label label11;
        private DateTimePicker dtptime;
        private Panel panel1;
        private TextBox txTitle;
        private Label label12;
        private Label label13;
        private TextBox txtsmtp;
        private Label label14;
        private Label label15;
        private Label label17;
        private Label label16;
        private TextBox textport;
        private Label label8;
        /// <summary>
        /// Shared helper used for address validation and for reading and writing the template
        /// files.
        /// </summary>
        private HelperClass hc = new HelperClass();
        private IContainer components = null;

        public MailTemp()
        {
            this.InitializeComponent();
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            string str = this.BuildMessage();
            // crtEmailXml reports success only through its returned text. Any result without
            // "保存成功", including BuildMessage's own validation and exception messages, is shown
            // verbatim.
            if (str.Contains("保存成功"))
            {
                MessageBox.Show("邮件模板保存成功！");
            }
            else
            {
                MessageBox.Show(str);
            }
        }

        /// <summary>
        /// Returns a user-facing message rather than throwing. Validation stops at the first
        /// failure, in this order: empty address, badly formed address, empty password.
        /// </summary>
        public string BuildMessage()
        {
            string str = "";
            try
            {
                string Addresser = this.txtAddresser.Text.Trim();
                string pwd = this.txtPwd.Text.Trim();
                // This default is always overwritten by the radio-button branch below.
                string days = "3";
                if (string.IsNullOrEmpty(Addresser))
                {
                    str = "发件人邮箱不允许为空！";
                    return str;
                }
                if (!this.hc.IsEmail(Addresser))
                {
                    str = "您输入的邮箱格式不正确！";
                    return str;
                }
                if (string.IsNullOrEmpty(pwd))
                {
                    str = "发件人邮箱密码不允许为空！";
                    return str;
                }
                if (this.rbday1.Checked)
                {
                    days = "1";
                }
                else if (this.rbday3.Checked)
                {
                    days = "3";
                }
                else
                {
                    // Reached when neither the 1-day nor the 3-day button is checked. Since rbday3
                    // starts checked, this in practice means rbday7.
                    days = "7";
                }
                // The picker uses the custom format "HH:mm", so Text is only a time and Parse
                // attaches today's date. For example "09:05" gives Hour 9 and Minute 5, which
                // become "9:5" with no zero padding.
                DateTime d = DateTime.Parse(this.dtptime.Text);
                string hours = d.Hour.ToString();
                string minutes = d.Minute.ToString();
                string time = string.Format("{0}:{1}", hours, minutes);
                string name = this.txtName.Text.Trim();
                string textbody = this.htmlTextBoxBody.Text;
                string title = this.txTitle.Text.Trim();
                string smtp = this.txtsmtp.Text.Trim();
                string port = this.textport.Text.Trim();
                // Argument order here is address, password, days, body, name, time, title, SMTP
                // host, port.
                return (str = this.hc.crtEmailXml(Addresser, pwd, days, textbody, name, time, title, smtp, port));
            }
            catch (Exception exception)
            {
                // Any exception, such as an unparsable picker text or a helper failure, becomes
                // the returned message so BtnOK_Click can display it.
                return (str = exception.Message);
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
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(SelviTia.MailTemp));
            this.label7 = new Label();
            this.txtPwd = new TextBox();
            this.label6 = new Label();
            this.rbday7 = new RadioButton();
            this.rbday3 = new RadioButton();
            this.rbday1 = new RadioButton();
            this.label3 = new Label();
            this.txtAddresser = new TextBox();
            this.label2 = new Label();
            this.label4 = new Label();
            this.label1 = new Label();
            this.BtnOK = new Button();
            this.label5 = new Label();
            this.txtName = new TextBox();
            this.label10 = new Label();
            this.label9 = new Label();
            this.linkCode = new LinkLabel();
            this.label11 = new Label();
            this.dtptime = new DateTimePicker();
            this.panel1 = new Panel();
            this.txTitle = new TextBox();
            this.label12 = new Label();
            this.label13 = new Label();
            this.txtsmtp = new TextBox();
            this.label14 = new Label();
            this.label15 = new Label();
            this.label17 = new Label();
            this.htmlTextBoxBody = new McDull.Windows.Forms.HTMLTextBox();
            this.label16 = new Label();
            this.textport = new TextBox();
            this.label8 = new Label();
            base.SuspendLayout();
            this.label7.AutoSize = true;
            this.label7.ForeColor = Color.Red;
            this.label7.Location = new Point(0x7c, 560);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x1b5, 12);
            this.label7.TabIndex = 0x66;
            this.label7.Text = "*注：请确保您的发件人的邮箱地址、授权码/密码输入正确否则将无法发送邮件！";
            this.txtPwd.Location = new Point(0x7b, 120);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.Size = new Size(0xc3, 0x15);
            this.txtPwd.TabIndex = 0x16;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(10, 0x7b);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x6b, 12);
            this.label6.TabIndex = 12;
            this.label6.Text = "邮箱授权码/密码：";
            this.rbday7.AutoSize = true;
            this.rbday7.Location = new Point(0x12e, 0xb3);
            this.rbday7.Name = "rbday7";
            this.rbday7.Size = new Size(0x41, 0x10);
            this.rbday7.TabIndex = 0x19;
            this.rbday7.Text = "提前1周";
            this.rbday7.UseVisualStyleBackColor = true;
            this.rbday3.AutoSize = true;
            this.rbday3.Checked = true;
            this.rbday3.Location = new Point(210, 0xb2);
            this.rbday3.Name = "rbday3";
            this.rbday3.Size = new Size(0x41, 0x10);
            this.rbday3.TabIndex = 0x18;
            this.rbday3.TabStop = true;
            this.rbday3.Text = "提前3天";
            this.rbday3.UseVisualStyleBackColor = true;
            this.rbday1.AutoSize = true;
            this.rbday1.Location = new Point(0x7b, 0xb3);
            this.rbday1.Name = "rbday1";
            this.rbday1.Size = new Size(0x41, 0x10);
            this.rbday1.TabIndex = 0x17;
            this.rbday1.Text = "提前1天";
            this.rbday1.UseVisualStyleBackColor = true;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0x1c, 0xb5);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x59, 12);
            this.label3.TabIndex = 0x67;
            this.label3.Text = "邮件通知日期：";
            this.txtAddresser.Location = new Point(0x7b, 0x1c);
            this.txtAddresser.Name = "txtAddresser";
            this.txtAddresser.Size = new Size(0xc3, 0x15);
            this.txtAddresser.TabIndex = 0x10;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(40, 0x20);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x4d, 12);
            this.label2.TabIndex = 15;
            this.label2.Text = "发件人邮箱：";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(0x34, 0xed);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x41, 12);
            this.label4.TabIndex = 0x69;
            this.label4.Text = "邮件内容：";
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.Red;
            this.label1.Location = new Point(0x7b, 0xed);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x2ab, 12);
            this.label1.TabIndex = 0x65;
            this.label1.Text = "*注：由于该模板为通用模板，邮件内容中如果涉及到域名请以@X代替，剩余天数请以@Y代替，发送邮件时我们会自动为您替换！";
            this.BtnOK.Location = new Point(0x2ae, 0x225);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new Size(120, 0x23);
            this.BtnOK.TabIndex = 0x1b;
            this.BtnOK.Text = "保存模板";
            this.BtnOK.UseVisualStyleBackColor = true;
            this.BtnOK.Click += new EventHandler(this.BtnOK_Click);
            this.label5.AutoSize = true;
            this.label5.ForeColor = Color.Red;
            this.label5.Location = new Point(0x144, 0x21);
            this.label5.Name = "label5";
            this.label5.Size = new Size(11, 12);
            this.label5.TabIndex = 0x1c;
            this.label5.Text = "*";
            this.txtName.Location = new Point(0x7b, 60);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(0xc3, 0x15);
            this.txtName.TabIndex = 0x13;
            this.label10.AutoSize = true;
            this.label10.Location = new Point(0x34, 0x3f);
            this.label10.Name = "label10";
            this.label10.Size = new Size(0x41, 12);
            this.label10.TabIndex = 13;
            this.label10.Text = "显示名称：";
            this.label9.AutoSize = true;
            this.label9.ForeColor = Color.Red;
            this.label9.Location = new Point(0x158, 0x22);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0x119, 12);
            this.label9.TabIndex = 0x6b;
            this.label9.Text = "请确保该邮箱SMTP已开启，未开启将无法发送邮件。";
            this.linkCode.AutoSize = true;
            this.linkCode.Location = new Point(0x231, 0x7b);
            this.linkCode.Name = "linkCode";
            this.linkCode.Size = new Size(0x59, 12);
            this.linkCode.TabIndex = 0x6a;
            this.linkCode.TabStop = true;
            this.linkCode.Text = "什么是授权码？";
            this.linkCode.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkCode_LinkClicked);
            this.label11.AutoSize = true;
            this.label11.Location = new Point(0x34, 0xd1);
            this.label11.Name = "label11";
            this.label11.Size = new Size(0x41, 12);
            this.label11.TabIndex = 0x68;
            this.label11.Text = "通知时间：";
            this.dtptime.CustomFormat = "HH:mm";
            this.dtptime.Format = DateTimePickerFormat.Custom;
            this.dtptime.Location = new Point(0x7e, 0xcb);
            this.dtptime.Name = "dtptime";
            this.dtptime.Size = new Size(0x53, 0x15);
            this.dtptime.TabIndex = 0x1a;
            this.panel1.Location = new Point(0xab, 0xca);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x29, 0x17);
            this.panel1.TabIndex = 0x2b;
            this.txTitle.Location = new Point(0x7b, 90);
            this.txTitle.Name = "txTitle";
            this.txTitle.Size = new Size(0xc3, 0x15);
            this.txTitle.TabIndex = 20;
            this.label12.AutoSize = true;
            this.label12.Location = new Point(0x34, 0x5d);
            this.label12.Name = "label12";
            this.label12.Size = new Size(0x41, 12);
            this.label12.TabIndex = 0x6c;
            this.label12.Text = "邮件主题：";
            this.label13.AutoSize = true;
            this.label13.ForeColor = Color.Black;
            this.label13.Location = new Point(0x148, 0x5f);
            this.label13.Name = "label13";
            this.label13.Size = new Size(0x59, 12);
            this.label13.TabIndex = 110;
            this.label13.Text = "域名请以@X代替";
            this.txtsmtp.Location = new Point(0x7b, 0x93);
            this.txtsmtp.Name = "txtsmtp";
            this.txtsmtp.Size = new Size(0xc3, 0x15);
            this.txtsmtp.TabIndex = 0x17;
            this.label14.AutoSize = true;
            this.label14.Location = new Point(0x34, 150);
            this.label14.Name = "label14";
            this.label14.Size = new Size(0x41, 12);
            this.label14.TabIndex = 0x6f;
            this.label14.Text = "SMTP协议：";
            this.label15.AutoSize = true;
            this.label15.ForeColor = Color.Black;
            this.label15.Location = new Point(0x148, 0x98);
            this.label15.Name = "label15";
            this.label15.Size = new Size(0x14f, 12);
            this.label15.TabIndex = 0x71;
            this.label15.Text = "默认为： smtp.加发件人邮箱@符号后内容，例：smtp.126.com";
            this.label17.AutoSize = true;
            this.label17.Location = new Point(0x148, 0x7b);
            this.label17.Name = "label17";
            this.label17.Size = new Size(0xe3, 12);
            this.label17.TabIndex = 0x75;
            this.label17.Text = "个人邮箱为授权码，企业邮箱为邮箱密码 ";
            this.htmlTextBoxBody.BorderStyle = BorderStyle.Fixed3D;
            this.htmlTextBoxBody.Location = new Point(0x7b, 0x108);
            this.htmlTextBoxBody.Name = "htmlTextBoxBody";
            this.htmlTextBoxBody.Size = new Size(0x2b4, 0x117);
            this.htmlTextBoxBody.TabIndex = 0x1b;
            this.label16.AutoSize = true;
            this.label16.Location = new Point(0x153, 0x42);
            this.label16.Name = "label16";
            this.label16.Size = new Size(0x35, 12);
            this.label16.TabIndex = 0x73;
            this.label16.Text = "端口号：";
            this.label16.Visible = false;
            this.textport.Location = new Point(0x18e, 0x3f);
            this.textport.Name = "textport";
            this.textport.Size = new Size(0xc3, 0x15);
            this.textport.TabIndex = 0x18;
            this.textport.Visible = false;
            this.label8.AutoSize = true;
            this.label8.ForeColor = Color.Black;
            this.label8.Location = new Point(0x25b, 0x44);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x47, 12);
            this.label8.TabIndex = 0x74;
            this.label8.Text = "默认为： 25";
            this.label8.Visible = false;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x34e, 0x253);
            base.Controls.Add(this.label17);
            base.Controls.Add(this.label8);
            base.Controls.Add(this.textport);
            base.Controls.Add(this.label16);
            base.Controls.Add(this.label15);
            base.Controls.Add(this.txtsmtp);
            base.Controls.Add(this.label14);
            base.Controls.Add(this.label13);
            base.Controls.Add(this.txTitle);
            base.Controls.Add(this.label12);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.dtptime);
            base.Controls.Add(this.label11);
            base.Controls.Add(this.linkCode);
            base.Controls.Add(this.label9);
            base.Controls.Add(this.txtName);
            base.Controls.Add(this.label10);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.BtnOK);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.htmlTextBoxBody);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.txtPwd);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.rbday7);
            base.Controls.Add(this.rbday3);
            base.Controls.Add(this.rbday1);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.txtAddresser);
            base.Controls.Add(this.label2);
            base.Font = new Font("新宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "MailTemp";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "邮件模板";
            base.Load += new EventHandler(this.MailTemp_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void linkCode_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CodeExplain explain = new CodeExplain();
            explain.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is released here.
            explain.Dispose();
        }

        private void MailTemp_Load(object sender, EventArgs e)
        {
            try
            {
                // Sets the initial time to 10:10. This value stays if the template files are
                // missing or loading fails before the time is restored.
                this.dtptime.Value = DateTime.Parse("9099/9/9 10:10:10");
                // Both files must exist: the XML holds the fields and the HTML holds the body.
                if (File.Exists(Application.StartupPath + @"\EmailXml.xml") && File.Exists(Application.StartupPath + @"\EmailXml.html"))
                {
                    // Expected layout by index: 0 address, 1 password, 2 days, 3 display name, 4
                    // time, 5 title, 6 SMTP host, 7 port. A record with fewer than eight parts
                    // throws and leaves the fields that were already set.
                    string[] strArray = this.hc.readEmailXml().Split(new char[] { '＃' });
                    this.txtAddresser.Text = strArray[0];
                    this.txtPwd.Text = strArray[1];
                    string str = strArray[2];
                    this.txtName.Text = strArray[3];
                    this.txTitle.Text = strArray[5];
                    this.txtsmtp.Text = strArray[6];
                    this.textport.Text = strArray[7];
                    if (str == "1")
                    {
                        this.rbday1.Checked = true;
                    }
                    else if (str == "7")
                    {
                        this.rbday7.Checked = true;
                    }
                    else
                    {
                        this.rbday3.Checked = true;
                    }
                    // The saved "hour:minute" text is placed into a fixed date with seconds of 10.
                    // For example "9:5" becomes "9099/9/9 9:5:10", so only the hour and minute
                    // matter.
                    this.dtptime.Value = DateTime.Parse(string.Format("9099/9/9 {0}:10", strArray[4].Trim()));
                    string str2 = this.hc.readEmailHtml();
                    this.htmlTextBoxBody.Text = str2;
                }
            }
            catch
            {
            }
        }

    }
}
