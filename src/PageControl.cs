/*
 * Shows one page's metadata in editable controls and writes each edit straight back to the bound
 * PageInfo. Bind fills the controls. Each change handler then updates the matching PageInfo field,
 * refreshing form names or the page preview where needed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ComicsEditor
{
    public partial class PageControl : UserControl
    {
        PageInfo pageInfo;

        public PageControl()
        {
            InitializeComponent();
        }
        public void Bind(PageInfo pageInfo)
        {
            this.Visible = true;
            this.pageInfo = pageInfo;
            // Size is shown in kilobytes, rounded up: 1025 bytes shows as 2K.
            lblSize.Text = String.Format("{0}K", (pageInfo.Size + 1023) / 1024);
            lblWidth.Text = pageInfo.Page != null ? pageInfo.Page.Width.ToString() : "-";
            lblHeight.Text = pageInfo.Page != null ? pageInfo.Page.Height.ToString() : "-";
            // Setting control values here can raise the change handlers below, which write the
            // values back into pageInfo.
            comboType.Text = pageInfo.Type;
            chkDouble.Checked = pageInfo.DoublePage;
            // An empty Date string means no date; otherwise it must parse as a date.
            date.Checked = pageInfo.Date != "";
            if (date.Checked)
                date.Value = DateTime.Parse(pageInfo.Date);
            // Shows the edited SaveKey when one exists, else the original Key.
            txtKey.Text = pageInfo.SaveKey != null ? pageInfo.SaveKey : pageInfo.Key;
            txtUrl.Text = pageInfo.URL;
        }

        private void comboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            pageInfo.Type = comboType.Text;
            (this.ParentForm as Form1).UpdateNames();
        }

        private void chkDouble_CheckedChanged(object sender, EventArgs e)
        {
            pageInfo.DoublePage = chkDouble.Checked;
        }

        private void date_ValueChanged(object sender, EventArgs e)
        {
            // The date is stored as yyyy-MM-dd, or as an empty string when the picker's checkbox
            // is cleared.
            if (date.Checked)
                pageInfo.Date = date.Value.ToString("yyyy-MM-dd");
            else
                pageInfo.Date = "";

        }

        private void txtKey_TextChanged(object sender, EventArgs e)
        {
            pageInfo.SaveKey = txtKey.Text.Trim();
            // The preview is regenerated only while the page has none.
            if (pageInfo.Preview == null)
                pageInfo.ComicInfo.UpdatePreview(pageInfo);
        }

        private void txtUrl_TextChanged(object sender, EventArgs e)
        {
            pageInfo.URL = txtUrl.Text.Trim();
            if (pageInfo.Preview == null)
                pageInfo.ComicInfo.UpdatePreview(pageInfo);
        }
    }
}
