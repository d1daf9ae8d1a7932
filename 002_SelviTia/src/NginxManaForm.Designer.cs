namespace SelviTia
{
    partial class NginxManaForm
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NginxManaForm));
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.label2 = new System.Windows.Forms.Label();
            this.btnmodpord = new System.Windows.Forms.Button();
            this.btnsync = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lbpath = new System.Windows.Forms.Label();
            this.dgwProjectList = new System.Windows.Forms.DataGridView();
            this.proNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.proName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.proDns = new System.Windows.Forms.DataGridViewLinkColumn();
            this.proPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.propath = new System.Windows.Forms.DataGridViewLinkColumn();
            this.btnbak = new System.Windows.Forms.DataGridViewLinkColumn();
            this.btnre = new System.Windows.Forms.DataGridViewLinkColumn();
            this.btnmod = new System.Windows.Forms.DataGridViewLinkColumn();
            this.btndel = new System.Windows.Forms.DataGridViewLinkColumn();
            this.ftppwd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRestart = new System.Windows.Forms.Button();
            this.BtnNewAdd = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgwProjectList)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(12, 444);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(563, 12);
            this.label2.TabIndex = 38;
            this.label2.Text = "注：该Nginx站点管理仅限通过助手安装的Nginx，如果你的Nginx不是通过助手安装，项目可能无法运行！";
            // 
            // btnmodpord
            // 
            this.btnmodpord.Location = new System.Drawing.Point(439, 399);
            this.btnmodpord.Name = "btnmodpord";
            this.btnmodpord.Size = new System.Drawing.Size(140, 38);
            this.btnmodpord.TabIndex = 36;
            this.btnmodpord.Text = "修改 Nginx 端口号";
            this.btnmodpord.UseVisualStyleBackColor = true;
            this.btnmodpord.Click += new System.EventHandler(this.btnmodpord_Click);
            // 
            // btnsync
            // 
            this.btnsync.Location = new System.Drawing.Point(75, 398);
            this.btnsync.Name = "btnsync";
            this.btnsync.Size = new System.Drawing.Size(142, 38);
            this.btnsync.TabIndex = 33;
            this.btnsync.Text = "同步项目";
            this.btnsync.UseVisualStyleBackColor = true;
            this.btnsync.Click += new System.EventHandler(this.btnsync_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 371);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 12);
            this.label1.TabIndex = 31;
            this.label1.Text = "Nginx安装路径：";
            // 
            // lbpath
            // 
            this.lbpath.AutoSize = true;
            this.lbpath.Location = new System.Drawing.Point(113, 371);
            this.lbpath.Name = "lbpath";
            this.lbpath.Size = new System.Drawing.Size(275, 12);
            this.lbpath.TabIndex = 30;
            this.lbpath.Text = "服务器中未安装Nginx服务，请在环境配置中安装。";
            // 
            // dgwProjectList
            // 
            this.dgwProjectList.AllowUserToAddRows = false;
            this.dgwProjectList.AllowUserToDeleteRows = false;
            this.dgwProjectList.BackgroundColor = System.Drawing.Color.White;
            this.dgwProjectList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgwProjectList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgwProjectList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwProjectList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.proNum,
            this.proName,
            this.proDns,
            this.proPort,
            this.propath,
            this.btnbak,
            this.btnre,
            this.btnmod,
            this.btndel,
            this.ftppwd});
            this.dgwProjectList.Location = new System.Drawing.Point(18, 11);
            this.dgwProjectList.MultiSelect = false;
            this.dgwProjectList.Name = "dgwProjectList";
            this.dgwProjectList.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgwProjectList.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgwProjectList.RowHeadersVisible = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.dgwProjectList.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgwProjectList.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgwProjectList.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            this.dgwProjectList.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgwProjectList.RowTemplate.Height = 23;
            this.dgwProjectList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgwProjectList.Size = new System.Drawing.Size(824, 337);
            this.dgwProjectList.TabIndex = 29;
            this.dgwProjectList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgwProjectList_CellClick);
            // 
            // proNum
            // 
            this.proNum.DataPropertyName = "proNum";
            this.proNum.HeaderText = "序号";
            this.proNum.Name = "proNum";
            this.proNum.ReadOnly = true;
            this.proNum.Width = 60;
            // 
            // proName
            // 
            this.proName.DataPropertyName = "proName";
            this.proName.HeaderText = "站点名称";
            this.proName.Name = "proName";
            this.proName.ReadOnly = true;
            this.proName.Width = 110;
            // 
            // proDns
            // 
            this.proDns.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
            this.proDns.DataPropertyName = "proDns";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.DodgerBlue;
            this.proDns.DefaultCellStyle = dataGridViewCellStyle4;
            this.proDns.HeaderText = "域名";
            this.proDns.LinkColor = System.Drawing.Color.DodgerBlue;
            this.proDns.Name = "proDns";
            this.proDns.ReadOnly = true;
            this.proDns.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.proDns.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.proDns.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
            this.proDns.Width = 136;
            // 
            // proPort
            // 
            this.proPort.DataPropertyName = "proPort";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.proPort.DefaultCellStyle = dataGridViewCellStyle5;
            this.proPort.HeaderText = "端口号";
            this.proPort.Name = "proPort";
            this.proPort.ReadOnly = true;
            this.proPort.Width = 80;
            // 
            // propath
            // 
            this.propath.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
            this.propath.DataPropertyName = "propath";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.DodgerBlue;
            this.propath.DefaultCellStyle = dataGridViewCellStyle6;
            this.propath.HeaderText = "站点路径";
            this.propath.LinkColor = System.Drawing.Color.DodgerBlue;
            this.propath.Name = "propath";
            this.propath.ReadOnly = true;
            this.propath.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
            this.propath.Width = 190;
            // 
            // btnbak
            // 
            this.btnbak.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.DodgerBlue;
            this.btnbak.DefaultCellStyle = dataGridViewCellStyle7;
            this.btnbak.HeaderText = "备份";
            this.btnbak.LinkColor = System.Drawing.Color.DodgerBlue;
            this.btnbak.Name = "btnbak";
            this.btnbak.ReadOnly = true;
            this.btnbak.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.btnbak.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.btnbak.Text = "备份";
            this.btnbak.UseColumnTextForLinkValue = true;
            this.btnbak.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
            this.btnbak.Width = 60;
            // 
            // btnre
            // 
            this.btnre.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.DodgerBlue;
            this.btnre.DefaultCellStyle = dataGridViewCellStyle8;
            this.btnre.HeaderText = "还原";
            this.btnre.LinkColor = System.Drawing.Color.DodgerBlue;
            this.btnre.Name = "btnre";
            this.btnre.ReadOnly = true;
            this.btnre.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.btnre.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.btnre.Text = "还原";
            this.btnre.UseColumnTextForLinkValue = true;
            this.btnre.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
            this.btnre.Width = 60;
            // 
            // btnmod
            // 
            this.btnmod.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.DodgerBlue;
            this.btnmod.DefaultCellStyle = dataGridViewCellStyle9;
            this.btnmod.HeaderText = "修改";
            this.btnmod.LinkColor = System.Drawing.Color.DodgerBlue;
            this.btnmod.Name = "btnmod";
            this.btnmod.ReadOnly = true;
            this.btnmod.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.btnmod.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.btnmod.Text = "修改";
            this.btnmod.UseColumnTextForLinkValue = true;
            this.btnmod.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
            this.btnmod.Width = 60;
            // 
            // btndel
            // 
            this.btndel.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.DodgerBlue;
            this.btndel.DefaultCellStyle = dataGridViewCellStyle10;
            this.btndel.HeaderText = "删除";
            this.btndel.LinkColor = System.Drawing.Color.DodgerBlue;
            this.btndel.Name = "btndel";
            this.btndel.ReadOnly = true;
            this.btndel.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.btndel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.btndel.Text = "删除";
            this.btndel.UseColumnTextForLinkValue = true;
            this.btndel.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
            this.btndel.Width = 60;
            // 
            // ftppwd
            // 
            this.ftppwd.DataPropertyName = "ftppwd";
            this.ftppwd.HeaderText = "FTP密码";
            this.ftppwd.Name = "ftppwd";
            this.ftppwd.ReadOnly = true;
            this.ftppwd.Visible = false;
            // 
            // btnRestart
            // 
            this.btnRestart.Location = new System.Drawing.Point(252, 398);
            this.btnRestart.Name = "btnRestart";
            this.btnRestart.Size = new System.Drawing.Size(146, 38);
            this.btnRestart.TabIndex = 39;
            this.btnRestart.Text = "重启 Nginx";
            this.btnRestart.UseVisualStyleBackColor = true;
            this.btnRestart.Click += new System.EventHandler(this.btnRestart_Click);
            // 
            // BtnNewAdd
            // 
            this.BtnNewAdd.Location = new System.Drawing.Point(624, 398);
            this.BtnNewAdd.Name = "BtnNewAdd";
            this.BtnNewAdd.Size = new System.Drawing.Size(144, 38);
            this.BtnNewAdd.TabIndex = 40;
            this.BtnNewAdd.Text = "新增站点";
            this.BtnNewAdd.UseVisualStyleBackColor = true;
            this.BtnNewAdd.Click += new System.EventHandler(this.BtnNewAdd_Click);
            // 
            // NginxManaForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(854, 464);
            this.Controls.Add(this.BtnNewAdd);
            this.Controls.Add(this.btnRestart);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnmodpord);
            this.Controls.Add(this.btnsync);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbpath);
            this.Controls.Add(this.dgwProjectList);
            this.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "NginxManaForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Nginx站点管理";
            this.Load += new System.EventHandler(this.NginxManaForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgwProjectList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnmodpord;
        private System.Windows.Forms.Button btnsync;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbpath;
        private System.Windows.Forms.DataGridView dgwProjectList;
        private System.Windows.Forms.Button btnRestart;
        private System.Windows.Forms.Button BtnNewAdd;
        private System.Windows.Forms.DataGridViewTextBoxColumn proNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn proName;
        private System.Windows.Forms.DataGridViewLinkColumn proDns;
        private System.Windows.Forms.DataGridViewTextBoxColumn proPort;
        private System.Windows.Forms.DataGridViewLinkColumn propath;
        private System.Windows.Forms.DataGridViewLinkColumn btnbak;
        private System.Windows.Forms.DataGridViewLinkColumn btnre;
        private System.Windows.Forms.DataGridViewLinkColumn btnmod;
        private System.Windows.Forms.DataGridViewLinkColumn btndel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ftppwd;
    }
}
