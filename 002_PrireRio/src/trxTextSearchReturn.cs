/*
 * A list popup that hides itself when clicked, and empties its list and hides when Enter is
 * pressed in it.
 */
using System;
using System.Windows.Forms;

namespace PrireRio
{
    public partial class trxTextSearchReturn : UserControl
    {
        public trxTextSearchReturn()
        {
            InitializeComponent();
        }

        private void lbDegerList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Clearing first leaves the list empty for its next showing.
                lbDegerList.Items.Clear();
                this.Hide();
            }
        }

        private void trxTextSearchReturn_Click(object sender, EventArgs e)
        {
            this.Hide();
        }


    }
}
