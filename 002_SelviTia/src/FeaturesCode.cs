/*
 * Manages a list of feature codes kept through HelperClass. The list box shows every code, with a
 * count label beside it. A text box and button add a new code, and a context-menu item on the list
 * deletes the selected one. Bind reloads the list on load and after each successful add or delete,
 * so the view follows the stored list.
 */
namespace SelviTia {
    using SelviTia.Helper;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class FeaturesCode : Form {
        private ListBox lbFeatures;
        private Label label1;
        private Label label2;
        private TextBox txttz;
        private Button btnaddTZ;
        private ContextMenuStrip cmsmenu;
        private ToolStripMenuItem delMenu;
        private Label lbnum;
        private HelperClass hc = new HelperClass();
        private IContainer components = null;

        public FeaturesCode() {
            this.InitializeComponent();
        }

        /// <summary>
        /// Assigning DataSource rebinds the whole list box, and the label shows how many codes were
        /// read, e.g. 3 codes gives a count of 3.
        /// </summary>
        public void Bind() {
            List<string> dataSource = this.hc.readfeaturelibraryxml();
            this.lbFeatures.DataSource = dataSource;
            this.lbnum.Text = "（共计：" + dataSource.Count.ToString() + " 条）";
        }

        private void btnaddTZ_Click(object sender, EventArgs e) {
            string codeStr = this.txttz.Text.Trim();
            if (string.IsNullOrEmpty(codeStr)) {
                MessageBox.Show("特征码不允许为空！");
            } else {
                string msg = this.hc.appendFeature(codeStr);
                // Only the exact reply "succeed" counts as success; any other reply is shown as
                // the message and the list is not reloaded.
                if (msg == "succeed") {
                    MessageBox.Show("添加成功");
                    this.Bind();
                } else {
                    MessageBox.Show(msg);
                }
            }
        }

        private void delMenu_Click(object sender, EventArgs e) {
            try {
                // With no selection the click does nothing, and any exception from the delete is
                // swallowed without a message.
                if (this.lbFeatures.SelectedIndex >= 0) {
                    string code = this.lbFeatures.SelectedItem.ToString();
                    string msg = this.hc.DelFeature(code);
                    if (msg == "succeed") {
                        MessageBox.Show("删除成功");
                        this.Bind();
                    } else {
                        MessageBox.Show(msg);
                    }
                }
            } catch {
            }
        }

        private void FeaturesCode_Load(object sender, EventArgs e) {
            this.Bind();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FeaturesCode));
            this.lbFeatures = new ListBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.txttz = new TextBox();
            this.btnaddTZ = new Button();
            this.cmsmenu = new ContextMenuStrip(this.components);
            this.delMenu = new ToolStripMenuItem();
            this.lbnum = new Label();
            this.cmsmenu.SuspendLayout();
            base.SuspendLayout();
            this.lbFeatures.ContextMenuStrip = this.cmsmenu;
            this.lbFeatures.FormattingEnabled = true;
            this.lbFeatures.ItemHeight = 12;
            this.lbFeatures.Location = new Point(0x18, 0x2a);
            this.lbFeatures.Name = "lbFeatures";
            this.lbFeatures.Size = new Size(0x121, 0x148);
            this.lbFeatures.TabIndex = 0;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("新宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.label1.Location = new Point(0x16, 0x12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x53, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "我的特征码：";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(20, 0x18a);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x35, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "特征码：";
            this.txttz.Location = new Point(0x45, 390);
            this.txttz.Name = "txttz";
            this.txttz.Size = new Size(180, 0x15);
            this.txttz.TabIndex = 3;
            this.btnaddTZ.Location = new Point(0xff, 0x181);
            this.btnaddTZ.Name = "btnaddTZ";
            this.btnaddTZ.Size = new Size(0x38, 0x1c);
            this.btnaddTZ.TabIndex = 4;
            this.btnaddTZ.Text = "添加";
            this.btnaddTZ.UseVisualStyleBackColor = true;
            this.btnaddTZ.Click += new EventHandler(this.btnaddTZ_Click);
            this.cmsmenu.Items.AddRange(new ToolStripItem[] { this.delMenu });
            this.cmsmenu.Name = "cmsmenu";
            this.cmsmenu.Size = new Size(0x65, 0x1a);
            this.delMenu.Name = "delMenu";
            this.delMenu.Size = new Size(100, 0x16);
            this.delMenu.Text = "删除";
            this.delMenu.Click += new EventHandler(this.delMenu_Click);
            this.lbnum.AutoSize = true;
            this.lbnum.Font = new Font("新宋体", 9f);
            this.lbnum.Location = new Point(0x66, 0x13);
            this.lbnum.Name = "lbnum";
            this.lbnum.Size = new Size(0, 12);
            this.lbnum.TabIndex = 6;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x14e, 0x1b0);
            base.Controls.Add(this.lbnum);
            base.Controls.Add(this.btnaddTZ);
            base.Controls.Add(this.txttz);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.lbFeatures);
            base.Font = new Font("新宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.Name = "FeaturesCode";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "特征码管理";
            base.Load += new EventHandler(this.FeaturesCode_Load);
            this.cmsmenu.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
