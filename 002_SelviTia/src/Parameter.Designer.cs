namespace SelviTia
{
    partial class Parameter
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Parameter));
            this.label1 = new System.Windows.Forms.Label();
            this.cmbspace = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbyear = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.labprice = new System.Windows.Forms.Label();
            this.btnpay = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txtqrcode = new System.Windows.Forms.TextBox();
            this.btncheck = new System.Windows.Forms.Button();
            this.labmsg = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 22);
            this.label1.Name = "label1";
            this.label1.Text = "空间大小(GB)：";
            // 
            // cmbspace
            // 
            this.cmbspace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbspace.Items.AddRange(new object[] { "10", "20", "50", "100" });
            this.cmbspace.Location = new System.Drawing.Point(120, 18);
            this.cmbspace.Name = "cmbspace";
            this.cmbspace.Size = new System.Drawing.Size(100, 20);
            this.cmbspace.SelectedIndexChanged += new System.EventHandler(this.cmb_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 52);
            this.label2.Name = "label2";
            this.label2.Text = "购买年限(年)：";
            // 
            // cmbyear
            // 
            this.cmbyear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbyear.Items.AddRange(new object[] { "1", "2", "3" });
            this.cmbyear.Location = new System.Drawing.Point(120, 48);
            this.cmbyear.Name = "cmbyear";
            this.cmbyear.Size = new System.Drawing.Size(100, 20);
            this.cmbyear.SelectedIndexChanged += new System.EventHandler(this.cmb_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 82);
            this.label3.Name = "label3";
            this.label3.Text = "价格：";
            // 
            // labprice
            // 
            this.labprice.AutoSize = true;
            this.labprice.ForeColor = System.Drawing.Color.Red;
            this.labprice.Location = new System.Drawing.Point(120, 82);
            this.labprice.Name = "labprice";
            // 
            // btnpay
            // 
            this.btnpay.Location = new System.Drawing.Point(20, 110);
            this.btnpay.Name = "btnpay";
            this.btnpay.Size = new System.Drawing.Size(100, 30);
            this.btnpay.Text = "微信支付";
            this.btnpay.UseVisualStyleBackColor = true;
            this.btnpay.Click += new System.EventHandler(this.btnpay_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 156);
            this.label4.Name = "label4";
            this.label4.Text = "支付码：";
            // 
            // txtqrcode
            // 
            this.txtqrcode.Location = new System.Drawing.Point(80, 152);
            this.txtqrcode.Name = "txtqrcode";
            this.txtqrcode.ReadOnly = true;
            this.txtqrcode.Size = new System.Drawing.Size(320, 21);
            // 
            // btncheck
            // 
            this.btncheck.Location = new System.Drawing.Point(140, 110);
            this.btncheck.Name = "btncheck";
            this.btncheck.Size = new System.Drawing.Size(100, 30);
            this.btncheck.Text = "我已支付";
            this.btncheck.UseVisualStyleBackColor = true;
            this.btncheck.Click += new System.EventHandler(this.btncheck_Click);
            // 
            // labmsg
            // 
            this.labmsg.AutoSize = true;
            this.labmsg.ForeColor = System.Drawing.Color.Red;
            this.labmsg.Location = new System.Drawing.Point(20, 186);
            this.labmsg.Name = "labmsg";
            // 
            // Parameter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(430, 210);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbspace);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbyear);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.labprice);
            this.Controls.Add(this.btnpay);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtqrcode);
            this.Controls.Add(this.btncheck);
            this.Controls.Add(this.labmsg);
            this.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Parameter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbspace;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbyear;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labprice;
        private System.Windows.Forms.Button btnpay;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtqrcode;
        private System.Windows.Forms.Button btncheck;
        private System.Windows.Forms.Label labmsg;
    }
}
