/*
 * Shows a "please wait" window. When the form loads, it runs the synchronisation named by the
 * constructor argument and then closes itself. Only "tbsite" is handled. Any other value leaves
 * the window open.
 */
using SelviTia.Helper;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelviTia
{
    /// <summary>
    /// 同步数据
    /// </summary>
    public class SynchroData : Form
    {
        private Label label1;
        HelperClass hc = new HelperClass();
        public string BDate;
        private IContainer components = null;
        public SynchroData(string tbdata)
        {
            this.InitializeComponent();
            // Set before Load fires, so the handler sees it.
            BDate = tbdata;
        }

        private void SynchroData_Load(object sender, EventArgs e)
        {
            if (BDate == "tbsite")
            {
                string resultstr = hc.appendSiteName();
                // Any reply other than the exact success text counts as failure, and that reply is
                // shown as the reason.
                if (resultstr != "同步成功")
                {
                    MessageBox.Show(string.Format("同步数据失败，失败原因是：{0}", resultstr));
                }
                this.Close();
            }
        }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SynchroData));
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(56, 38);
            this.label1.Name = "label1";
            this.label1.Size = new Size(173, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "正在同步数据，请耐心等待……";
            // 
            // SynchroData
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(285, 94);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SynchroData";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "同步数据";
            this.Load += new EventHandler(this.SynchroData_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
