/*
 * Lets the user pick a MySQL database and a folder, then exports that database there through
 * HelperClass. On load the drop-down is filled from joinMySQL's reply. The path box is disabled,
 * so only the browse button sets it. The export button checks both inputs, runs ExportSqlDB,
 * reports the result and closes the form.
 */
namespace SelviTia {
    using SelviTia.Helper;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class ExportSql : Form {
        private Label label1;
        private ComboBox cmbdb;
        private Label label2;
        private TextBox txtpath;
        private Button btnExport;
        private Button btnbro;
        private FolderBrowserDialog folderBrowserDialog1;
        private HelperClass hc = new HelperClass();
        private IContainer components = null;

        public ExportSql() {
            this.InitializeComponent();
        }

        private void btnbro_Click(object sender, EventArgs e) {
            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK) {
                this.txtpath.Text = this.folderBrowserDialog1.SelectedPath;
            }
        }

        private void btnExport_Click(object sender, EventArgs e) {
            // SelectedItem is null when loading added no databases, which leads to the no-data
            // message.
            string db = (this.cmbdb.SelectedItem == null) ? null : this.cmbdb.SelectedItem.ToString();
            string path = this.txtpath.Text.Trim();
            if (string.IsNullOrEmpty(path)) {
                MessageBox.Show("请选择数据库导出保存路径");
            } else if (string.IsNullOrEmpty(db)) {
                MessageBox.Show("无数据源可导出");
            } else {
                string msg = this.hc.ExportSqlDB(db, path);
                if (msg == "ok") {
                    MessageBox.Show("数据库导出成功");
                } else {
                    MessageBox.Show(msg);
                }
                // The form closes once ExportSqlDB returns, whether or not it reported "ok".
                base.Close();
            }
        }

        private void ExportSql_Load(object sender, EventArgs e) {
            string root = this.hc.getRoot();
            string msg = this.hc.joinMySQL("root", root);
            // The reply is used as a list only if it is not the fixed password-error text, starts
            // with '0' and holds more than just "0". For example, "0a,b" drops the leading '0' and
            // yields the items "a" and "b".
            if (((msg != "密码不正确") && (msg.Substring(0, 1) == "0")) && (msg != "0")) {
                this.cmbdb.Items.Clear();
                msg = msg.Substring(1);
                string[] strArray = msg.Split(new char[] { ',' });
                for (int i = 0; i < strArray.Length; i++) {
                    this.cmbdb.Items.Add(strArray[i]);
                }
                // Selecting index 0 makes the first database the default choice.
                this.cmbdb.SelectedIndex = 0;
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ExportSql));
            this.label1 = new Label();
            this.cmbdb = new ComboBox();
            this.label2 = new Label();
            this.txtpath = new TextBox();
            this.btnExport = new Button();
            this.btnbro = new Button();
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x34, 0x18);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x4d, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "选择数据库：";
            this.cmbdb.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbdb.FormattingEnabled = true;
            this.cmbdb.Location = new Point(0x87, 0x15);
            this.cmbdb.Name = "cmbdb";
            this.cmbdb.Size = new Size(0xc9, 20);
            this.cmbdb.TabIndex = 1;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(40, 0x42);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x59, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "文件保存路径：";
            this.txtpath.Enabled = false;
            this.txtpath.Location = new Point(0x87, 0x3f);
            this.txtpath.Name = "txtpath";
            this.txtpath.Size = new Size(0xc9, 0x15);
            this.txtpath.TabIndex = 3;
            this.btnExport.Location = new Point(0x9a, 0x73);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new Size(0x77, 40);
            this.btnExport.TabIndex = 4;
            this.btnExport.Text = "导出数据库";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            this.btnbro.Location = new Point(330, 0x3d);
            this.btnbro.Name = "btnbro";
            this.btnbro.Size = new Size(30, 0x17);
            this.btnbro.TabIndex = 5;
            this.btnbro.Text = "...";
            this.btnbro.UseVisualStyleBackColor = true;
            this.btnbro.Click += new EventHandler(this.btnbro_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x18a, 180);
            base.Controls.Add(this.btnbro);
            base.Controls.Add(this.btnExport);
            base.Controls.Add(this.txtpath);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.cmbdb);
            base.Controls.Add(this.label1);
            base.Font = new Font("新宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.Name = "ExportSql";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "数据库导出";
            base.Load += new EventHandler(this.ExportSql_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
