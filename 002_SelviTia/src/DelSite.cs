/*
 * Removes one hosted site, named by the name and path given to the constructor, through a chain of
 * HelperClass calls run when the delete button is clicked. Three check boxes add removal of the
 * directory, the app pool and a MySQL database with the site's name.
 */
namespace SelviTia {
    using SelviTia.Helper;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class DelSite : Form {
        public string sitename;
        public string sitepath;

        private CheckBox ckbpath;
        private CheckBox ckbpool;
        private CheckBox ckbdb;
        private Button btnDel;
        private HelperClass hc = new HelperClass();
        private IContainer components = null;

        public DelSite(string Sname, string Spath) {
            this.InitializeComponent();
            this.sitename = Sname;
            this.sitepath = Spath;
        }

        private void btnDel_Click(object sender, EventArgs e) {
            try {
                this.hc.setClick(2, 5);
                // With an empty name or path nothing is removed and the form just closes.
                if (!string.IsNullOrEmpty(this.sitename) && !string.IsNullOrEmpty(this.sitepath)) {
                    this.hc.stopImageCloud(this.sitepath);
                    if (this.ckbpool.Checked) {
                        this.hc.deleteWebSitePool(this.sitename);
                    }
                    // These four removals run whenever name and path are set; only the pool,
                    // directory and database steps depend on a check box.
                    this.hc.deleteSiteRecord(this.sitename);
                    this.hc.deleteSiteFtp(this.sitename);
                    this.hc.DeleteWinUser(this.sitename);
                    this.hc.DeleteIIS(this.sitename);
                    if (this.ckbpath.Checked) {
                        this.hc.DeleteSiteFile(this.sitepath);
                    }
                    if (this.ckbdb.Checked) {
                        this.hc.DropMySQLDBIfExists("root", this.hc.getRoot(), this.sitename);
                    }
                }
                base.Close();
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DelSite));
            this.ckbpath = new CheckBox();
            this.ckbpool = new CheckBox();
            this.ckbdb = new CheckBox();
            this.btnDel = new Button();
            base.SuspendLayout();
            this.ckbpath.AutoSize = true;
            this.ckbpath.Location = new Point(0x31, 0x1c);
            this.ckbpath.Name = "ckbpath";
            this.ckbpath.Size = new Size(0x60, 0x10);
            this.ckbpath.TabIndex = 0;
            this.ckbpath.Text = "删除对应目录";
            this.ckbpath.UseVisualStyleBackColor = true;
            this.ckbpool.AutoSize = true;
            this.ckbpool.Location = new Point(0x31, 0x48);
            this.ckbpool.Name = "ckbpool";
            this.ckbpool.Size = new Size(0x6c, 0x10);
            this.ckbpool.TabIndex = 1;
            this.ckbpool.Text = "删除对应应用池";
            this.ckbpool.UseVisualStyleBackColor = true;
            this.ckbdb.AutoSize = true;
            this.ckbdb.Location = new Point(0x31, 0x74);
            this.ckbdb.Name = "ckbdb";
            this.ckbdb.Size = new Size(0xa2, 0x10);
            this.ckbdb.TabIndex = 2;
            this.ckbdb.Text = "删除站点同名MySQL数据库";
            this.ckbdb.UseVisualStyleBackColor = true;
            this.btnDel.Location = new Point(0xbf, 0x98);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new Size(0x6b, 0x20);
            this.btnDel.TabIndex = 3;
            this.btnDel.Text = "确认删除";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new EventHandler(this.btnDel_Click);
            base.AcceptButton = this.btnDel;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x167, 0xd0);
            base.Controls.Add(this.btnDel);
            base.Controls.Add(this.ckbdb);
            base.Controls.Add(this.ckbpool);
            base.Controls.Add(this.ckbpath);
            base.Font = new Font("新宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "DelSite";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "删除站点";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
