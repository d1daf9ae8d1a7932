/*
 * Builds a dialog at run time with one label and text box per caption, stacked 30 pixels apart,
 * and places the OK button below the last row. Callers may prefill the boxes with SetValues, show
 * the dialog, then read the trimmed entries back from Values in caption order.
 */
using System;
using System.Windows.Forms;

namespace SelviTia
{
    /// <summary>
    /// 小输入框：每个标签一行文本框，确定后从Values取值
    /// </summary>
    public partial class InputDialog : Form
    {
        private TextBox[] boxes;

        /// <summary>
        /// With three labels, rows sit at y 20, 50 and 80, and the button top is 110. The client
        /// height is then the button bottom (138) plus 12, which gives 150.
        /// </summary>
        public InputDialog(string title, params string[] labels)
        {
            InitializeComponent();
            Text = title;
            boxes = new TextBox[labels.Length];
            for (int i = 0; i < labels.Length; i++)
            {
                Label label = new Label();
                label.AutoSize = true;
                label.Location = new System.Drawing.Point(16, 20 + i * 30);
                label.Text = labels[i];
                boxes[i] = new TextBox();
                boxes[i].Location = new System.Drawing.Point(110, 16 + i * 30);
                boxes[i].Size = new System.Drawing.Size(160, 21);
                Controls.Add(label);
                Controls.Add(boxes[i]);
            }
            btnOK.Top = 20 + labels.Length * 30;
            ClientSize = new System.Drawing.Size(290, btnOK.Bottom + 12);
        }

        public string[] Values
        {
            get
            {
                string[] values = new string[boxes.Length];
                for (int i = 0; i < boxes.Length; i++)
                {
                    values[i] = boxes[i].Text.Trim();
                }
                return values;
            }
        }

        /// <summary>
        /// Fills boxes from the first one; passing more values than labels throws
        /// IndexOutOfRangeException.
        /// </summary>
        public void SetValues(params string[] values)
        {
            for (int i = 0; i < values.Length; i++)
            {
                boxes[i].Text = values[i];
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // On a form shown with ShowDialog, setting DialogResult closes it and returns OK to
            // the caller.
            DialogResult = DialogResult.OK;
        }
    }
}
