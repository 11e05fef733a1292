/*
 * Dialog that prefills a bookmark name and, on OK, stores the converted text in BookmarkName
 * before closing.
 */
using QuaneLio;
using System;
using System.Windows.Forms;

namespace velmelix
{
    public partial class editBookmark : Form
    {
        /// <summary>
        /// Stays null when the dialog closes through Cancel.
        /// </summary>
        public string BookmarkName;

        public editBookmark(string p_name)
        {
            this.InitializeComponent();
            txbName.Text = p_name;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            BookmarkName = general.cvQuotesCsharpToSqlite(txbName.Text);
            this.Close();
        }
    }
}
