/*
 * Shows the backup sites from hc.GetBackList in a grid with a tick column and pre-ticks the names
 * passed to the constructor as a comma-separated string. When the user confirms, it returns the
 * ticked names in slist, also comma-separated, with DialogResult.OK. Clicking any cell in a row
 * toggles that row's tick, and the select-all box sets or clears every row.
 */
using System;
using System.Windows.Forms;
using SelviTia.Helper;
using Microsoft.Web.Administration;

namespace SelviTia
{
    public partial class SiteListForm : Form
    {
        HelperClass hc = new HelperClass();
        /// <summary>
        /// Incoming comma-separated names, read only at load to pre-tick matching rows.
        /// </summary>
        public string sitelist = string.Empty;
        /// <summary>
        /// Result string, empty until btnok_Click builds it; the caller reads it after the dialog
        /// closes.
        /// </summary>
        public string slist = string.Empty;
        public SiteListForm(string silist)
        {
            InitializeComponent();
            sitelist = silist;
        }
        private void SiteListForm_Load(object sender, EventArgs e)
        {
            // Turned off so only the designer's two columns appear; siteName fills from the bound
            // items through its DataPropertyName.
            dgvsite.AutoGenerateColumns = false;
            dgvsite.DataSource = hc.GetBackList();
            if (!string.IsNullOrEmpty(sitelist))
            {
                // Matching is exact with no trimming, so "a,b" ticks rows a and b, while "a, b"
                // looks for " b" and ticks only a; names with no row are ignored.
                string[] state = sitelist.Split(',');
                if (state.Length > 0)
                {
                    for (int i = 0; i < state.Length; i++)
                    {
                        for (int j = 0; j < dgvsite.Rows.Count; j++)
                        {
                            if (state[i] == dgvsite.Rows[j].Cells["siteName"].Value.ToString())
                            {
                                dgvsite.Rows[j].Cells[0].Value = true;
                            }
                        }
                    }
                }
            }
        }

        private void dgvsite_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            // EditedFormattedValue reads an uncommitted tick too, and the column's NullValue of
            // false makes a never-set cell read as unticked.
            if ((bool)dgvsite.Rows[e.RowIndex].Cells[0].EditedFormattedValue == true)
            {
                dgvsite.Rows[e.RowIndex].Cells[0].Value = false;
            }
            else
            {
                dgvsite.Rows[e.RowIndex].Cells[0].Value = true;
            }
            // Commits the toggled value so the grid shows it at once.
            dgvsite.EndEdit();
        }
        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ckbselete_CheckedChanged(object sender, EventArgs e)
        {
            // With no rows the select-all box changes nothing.
            if (dgvsite.Rows.Count > 0)
            {
                if (ckbselete.Checked == true)
                {
                    for (int i = 0; i <= dgvsite.Rows.Count - 1; i++)
                    {
                        dgvsite.Rows[i].Cells[0].Value = true;
                    }
                }
                else
                {
                    for (int i = 0; i <= dgvsite.Rows.Count - 1; i++)
                    {
                        dgvsite.Rows[i].Cells[0].Value = false;
                    }
                }
            }
        }

        private void btnok_Click(object sender, EventArgs e)
        {
            // Any exception in building the list is swallowed and the dialog stays open with no
            // message.
            try
            {
                for (int i = 0; i < dgvsite.Rows.Count; i++)
                {
                    if ((bool)dgvsite.Rows[i].Cells[0].EditedFormattedValue == true)
                    {
                        // With rows a and c ticked and b not, slist becomes "a,c," and then "a,c"
                        // after the trim; with none ticked it stays empty.
                        slist = slist + (dgvsite.Rows[i].Cells["siteName"].Value.ToString()) + ",";
                    }
                }
                slist = slist.TrimEnd(',');
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            catch
            {
            }
        }
    }
}
