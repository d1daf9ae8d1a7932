using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;  

namespace SelviTia
{
    partial class ApacheManaForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApacheManaForm));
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
            this.btnsync = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lbpath = new System.Windows.Forms.Label();
            this.btnmodpord = new System.Windows.Forms.Button();
            this.btnstop = new System.Windows.Forms.Button();
            this.btnstar = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.BtnNewAdd = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgwProjectList)).BeginInit();
            this.SuspendLayout();
            // 
            // dgwProjectList
            // 
            this.dgwProjectList.AllowUserToAddRows = false;
            this.dgwProjectList.AllowUserToDeleteRows = false;
            this.dgwProjectList.BackgroundColor = System.Drawing.Color.White;
            this.dgwProjectList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgwProjectList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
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
            this.dgwProjectList.Location = new System.Drawing.Point(19, 14);
            this.dgwProjectList.MultiSelect = false;
            this.dgwProjectList.Name = "dgwProjectList";
            this.dgwProjectList.ReadOnly = true;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgwProjectList.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgwProjectList.RowHeadersVisible = false;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Black;
            this.dgwProjectList.RowsDefaultCellStyle = dataGridViewCellStyle7;
            this.dgwProjectList.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgwProjectList.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            this.dgwProjectList.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgwProjectList.RowTemplate.Height = 23;
            this.dgwProjectList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgwProjectList.Size = new System.Drawing.Size(820, 337);
            this.dgwProjectList.TabIndex = 17;
            this.dgwProjectList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgwProjectList_CellClick);
            // 
            // proNum
            // 
            this.proNum.DataPropertyName = "proNum";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.Black;
            this.proNum.DefaultCellStyle = dataGridViewCellStyle8;
            this.proNum.HeaderText = "序号";
            this.proNum.Name = "proNum";
            this.proNum.ReadOnly = true;
            this.proNum.Width = 60;
            // 
            // proName
            // 
            this.proName.DataPropertyName = "proName";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.Black;
            this.proName.DefaultCellStyle = dataGridViewCellStyle9;
            this.proName.HeaderText = "站点名称";
            this.proName.Name = "proName";
            this.proName.ReadOnly = true;
            this.proName.Width = 110;
            // 
            // proDns
            // 
            this.proDns.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
            this.proDns.DataPropertyName = "proDns";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.DodgerBlue;
            this.proDns.DefaultCellStyle = dataGridViewCellStyle10;
            this.proDns.HeaderText = "域名";
            this.proDns.LinkColor = System.Drawing.Color.DodgerBlue;
            this.proDns.Name = "proDns";
            this.proDns.ReadOnly = true;
            this.proDns.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.proDns.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.proDns.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
            this.proDns.Width = 130;
            // 
            // proPort
            // 
            this.proPort.DataPropertyName = "proPort";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.Black;
            this.proPort.DefaultCellStyle = dataGridViewCellStyle11;
            this.proPort.HeaderText = "端口号";
            this.proPort.Name = "proPort";
            this.proPort.ReadOnly = true;
            this.proPort.Width = 80;
            // 
            // propath
            // 
            this.propath.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
            this.propath.DataPropertyName = "propath";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.DodgerBlue;
            this.propath.DefaultCellStyle = dataGridViewCellStyle12;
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
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.DodgerBlue;
            this.btnbak.DefaultCellStyle = dataGridViewCellStyle13;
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
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.DodgerBlue;
            this.btnre.DefaultCellStyle = dataGridViewCellStyle14;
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
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.DodgerBlue;
            this.btnmod.DefaultCellStyle = dataGridViewCellStyle15;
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
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.Color.DodgerBlue;
            this.btndel.DefaultCellStyle = dataGridViewCellStyle16;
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
            // btnsync
            // 
            this.btnsync.Location = new System.Drawing.Point(61, 414);
            this.btnsync.Name = "btnsync";
            this.btnsync.Size = new System.Drawing.Size(123, 38);
            this.btnsync.TabIndex = 23;
            this.btnsync.Text = "同步项目";
            this.btnsync.UseVisualStyleBackColor = true;
            this.btnsync.Click += new System.EventHandler(this.btnsync_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 374);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 12);
            this.label1.TabIndex = 21;
            this.label1.Text = "Apache安装路径：";
            // 
            // lbpath
            // 
            this.lbpath.AutoSize = true;
            this.lbpath.Location = new System.Drawing.Point(119, 374);
            this.lbpath.Name = "lbpath";
            this.lbpath.Size = new System.Drawing.Size(281, 12);
            this.lbpath.TabIndex = 20;
            this.lbpath.Text = "服务器中未安装Apache服务，请在环境配置中安装。";
            // 
            // btnmodpord
            // 
            this.btnmodpord.Location = new System.Drawing.Point(511, 413);
            this.btnmodpord.Name = "btnmodpord";
            this.btnmodpord.Size = new System.Drawing.Size(123, 38);
            this.btnmodpord.TabIndex = 26;
            this.btnmodpord.Text = "修改Apache端口号";
            this.btnmodpord.UseVisualStyleBackColor = true;
            this.btnmodpord.Click += new System.EventHandler(this.btnmodpord_Click);
            // 
            // btnstop
            // 
            this.btnstop.Location = new System.Drawing.Point(365, 413);
            this.btnstop.Name = "btnstop";
            this.btnstop.Size = new System.Drawing.Size(114, 38);
            this.btnstop.TabIndex = 25;
            this.btnstop.Text = "停止Apache";
            this.btnstop.UseVisualStyleBackColor = true;
            this.btnstop.Click += new System.EventHandler(this.btnstop_Click);
            // 
            // btnstar
            // 
            this.btnstar.Location = new System.Drawing.Point(213, 414);
            this.btnstar.Name = "btnstar";
            this.btnstar.Size = new System.Drawing.Size(114, 38);
            this.btnstar.TabIndex = 24;
            this.btnstar.Text = "启动Apache";
            this.btnstar.UseVisualStyleBackColor = true;
            this.btnstar.Click += new System.EventHandler(this.btnstar_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(20, 462);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(557, 12);
            this.label2.TabIndex = 28;
            this.label2.Text = "注：该Apache管理仅限通过助手安装的Apache，如果你的Apache不是通过助手安装，项目可能无" +
    "法运行！";
            // 
            // BtnNewAdd
            // 
            this.BtnNewAdd.Location = new System.Drawing.Point(658, 414);
            this.BtnNewAdd.Name = "BtnNewAdd";
            this.BtnNewAdd.Size = new System.Drawing.Size(137, 37);
            this.BtnNewAdd.TabIndex = 29;
            this.BtnNewAdd.Text = "新增站点";
            this.BtnNewAdd.UseVisualStyleBackColor = true;
            this.BtnNewAdd.Click += new System.EventHandler(this.BtnNewAdd_Click);
            // 
            // ApacheManaForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(851, 483);
            this.Controls.Add(this.BtnNewAdd);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnmodpord);
            this.Controls.Add(this.btnstop);
            this.Controls.Add(this.btnstar);
            this.Controls.Add(this.btnsync);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbpath);
            this.Controls.Add(this.dgwProjectList);
            this.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "ApacheManaForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Apache 站点管理";
            this.Load += new System.EventHandler(this.ApacheManaForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgwProjectList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }    
        #endregion
    }
}
