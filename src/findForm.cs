/*
 * Search window that lists the circles matching a query and reports the one selected. setInfo
 * supplies the autocomplete source, the circleContainer to search and the callback. A search fills
 * the list with one row per circle and keeps the circle itself in the row's Tag, and the selection
 * handler hands it to the callback.
 */
using System;
using System.Windows.Forms;

namespace reitaisai6map
{
    public partial class findForm : Form
    {
        private circleContainer cc;
        private SelectCircleDelegate selectDelegate;
        public findForm()
        {
            InitializeComponent();
        }

        private void findForm_Load(object sender, EventArgs e)
        {
            
        }

        public void setInfo(AutoCompleteStringCollection acsc, circleContainer container, SelectCircleDelegate scd)
        {
            this.txtQuery.AutoCompleteCustomSource = acsc;
            this.cc = container;
            this.selectDelegate = scd;
        }

        private void btnDoSearch_Click(object sender, EventArgs e)
        {
            // Before setInfo there is nothing to search, so the click does nothing and the list
            // keeps its rows.
            if (this.cc == null) return;
            circle[] cs = this.cc.searchCircle(this.txtQuery.Text);
            this.lsvFoundCircleList.Items.Clear();
            foreach (circle c in cs)
            {
                string[] item = new string[] { c.Space, c.Name, c.PenName, c.URI };
                ListViewItem lvi = new ListViewItem(item);
                lvi.Tag = c;
                this.lsvFoundCircleList.Items.Add(lvi);
            }
        }

        private void txtQuery_TextChanged(object sender, EventArgs e)
        {
            // The search button is also the form's AcceptButton, so an empty query can't be run by
            // the Enter key either.
            this.btnDoSearch.Enabled = (this.txtQuery.Text != string.Empty);
        }

        private void lsvFoundCircleList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event also fires when the selection is cleared, and then there is no item to
            // read.
            if (this.lsvFoundCircleList.SelectedItems.Count == 0)
            {
                // do nothing
            }
            else
            {
                ListViewItem item = this.lsvFoundCircleList.SelectedItems[0];
                circle selected = (circle)item.Tag;
                this.selectDelegate.Invoke(selected);
            }
        }

        public void clear()
        {
            this.lsvFoundCircleList.Items.Clear();
        }

        public void Show_Focus()
        {
            this.Show();
            this.txtQuery.Focus();
        }
    }
}
