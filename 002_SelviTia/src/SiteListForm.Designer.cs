namespace SelviTia
{
    partial class SiteListForm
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SiteListForm));
            this.dgvsite = new System.Windows.Forms.DataGridView();
            this.btnok = new System.Windows.Forms.Button();
            this.ckbselete = new System.Windows.Forms.CheckBox();
            this.ckb = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.siteName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvsite)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvsite
            // 
            this.dgvsite.AllowUserToAddRows = false;
            this.dgvsite.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvsite.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvsite.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvsite.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ckb,
            this.siteName});
            this.dgvsite.GridColor = System.Drawing.SystemColors.ScrollBar;
            this.dgvsite.Location = new System.Drawing.Point(21, 21);
            this.dgvsite.MultiSelect = false;
            this.dgvsite.Name = "dgvsite";
            this.dgvsite.RowHeadersVisible = false;
            this.dgvsite.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvsite.RowTemplate.Height = 26;
            this.dgvsite.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvsite.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvsite.Size = new System.Drawing.Size(253, 293);
            this.dgvsite.TabIndex = 17;
            this.dgvsite.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvsite_CellClick);
            // 
            // btnok
            // 
            this.btnok.Location = new System.Drawing.Point(184, 328);
            this.btnok.Name = "btnok";
            this.btnok.Size = new System.Drawing.Size(90, 36);
            this.btnok.TabIndex = 18;
            this.btnok.Text = "确认添加";
            this.btnok.UseVisualStyleBackColor = true;
            this.btnok.Click += new System.EventHandler(this.btnok_Click);
            // 
            // ckbselete
            // 
            this.ckbselete.AutoSize = true;
            this.ckbselete.Location = new System.Drawing.Point(24, 339);
            this.ckbselete.Name = "ckbselete";
            this.ckbselete.Size = new System.Drawing.Size(48, 16);
            this.ckbselete.TabIndex = 19;
            this.ckbselete.Text = "全选";
            this.ckbselete.UseVisualStyleBackColor = true;
            this.ckbselete.CheckedChanged += new System.EventHandler(this.ckbselete_CheckedChanged);
            // 
            // ckb
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.NullValue = false;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.ckb.DefaultCellStyle = dataGridViewCellStyle2;
            this.ckb.HeaderText = "选择";
            this.ckb.Name = "ckb";
            this.ckb.Width = 80;
            // 
            // siteName
            // 
            this.siteName.DataPropertyName = "siteName";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.siteName.DefaultCellStyle = dataGridViewCellStyle3;
            this.siteName.HeaderText = "备份站点";
            this.siteName.Name = "siteName";
            this.siteName.ReadOnly = true;
            this.siteName.Width = 170;
            // 
            // SiteListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(301, 376);
            this.Controls.Add(this.ckbselete);
            this.Controls.Add(this.btnok);
            this.Controls.Add(this.dgvsite);
            this.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SiteListForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择站点";
            this.Load += new System.EventHandler(this.SiteListForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvsite)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dgvsite;
        private System.Windows.Forms.Button btnok;
        private System.Windows.Forms.CheckBox ckbselete;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ckb;
        private System.Windows.Forms.DataGridViewTextBoxColumn siteName;
    }
}
