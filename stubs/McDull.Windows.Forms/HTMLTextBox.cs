// Stand-in for the third-party HTMLTextBox control (an HTML editor box; not served): a plain
// multi-line text box holding the HTML source, with what MailTemp's designer sets.
using System.Windows.Forms;

namespace McDull.Windows.Forms
{
    public class HTMLTextBox : TextBox
    {
        public HTMLTextBox()
        {
            Multiline = true;
            ScrollBars = ScrollBars.Both;
        }
    }
}
