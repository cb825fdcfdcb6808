/*
 * Keeps one ComicInfo and drives the whole editor around it. Opening an xml file, a folder or a
 * package builds a new ComicInfo from a reader and hands it to LoadComicInfo, which fills the page
 * list with blank items whose thumbnails the idle handler supplies one at a time. Selecting a list
 * item loads that page's image and binds it to the page editor and the side controls. Page add,
 * remove and reorder change comicInfo and listViewPages together, because list item i must always
 * stand for comicInfo[i]. Saving passes a writer, or an xml file name, back to comicInfo.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ComicsEditor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Starts as an empty ComicInfo, so handlers that use it work before anything is opened.
        /// LoadComicInfo replaces it and closes the previous one.
        /// </summary>
        ComicInfo comicInfo = new ComicInfo();

        public Form1()
        {
            InitializeComponent();

            // Thumbnails are made during idle time, one per idle event, so the window stays
            // responsive while a large comic is loading.
            Application.Idle += OnApplicationIdle;
        }

        void OnApplicationIdle(object sender, EventArgs e)
        {
            // A negative index means no page is waiting for a preview. Each idle event adds at
            // most one image.
            int index = comicInfo != null ? comicInfo.GetNextPreview() : -1;
            if (index >= 0)
            {
                imageListPreview.Images.Add(comicInfo[index].Preview);
                // Images.Add appends, so the new image sits at Count - 1. It is attached to the
                // list item with the same index as the page.
                listViewPages.Items[index].ImageIndex = imageListPreview.Images.Count - 1;
            }
        }

        void LoadComicInfo(ComicInfo newComicInfo)
        {
            // The editor is reset and the old comic is closed before the swap, so nothing still
            // points at pages of the closed comic.
            pageEditor.Reset();

            if (comicInfo != null)
            {
                comicInfo.Close();
            }

            comicInfo = newComicInfo;

            toolStrip1.Visible = false;
            pageControl.Visible = false;
            // Cleared so the next selection does not set Image on a page that belongs to the
            // closed comic.
            pageInfo = null;

            listViewPages.Items.Clear();
            // The old thumbnails are dropped with the old items. Idle indexing then starts again
            // from zero for the new comic.
            imageListPreview.Images.Clear();
            for (int i = 0; i < comicInfo.Count; i++)
            {
                // Each item starts with no text and no image. UpdateNames sets the text, and the
                // idle handler sets the image later.
                listViewPages.Items.Add(new ListViewItem());
            }
            UpdateNames();
        }

        /// <summary>
        /// Labels each page by its type plus a running count within that type. For example, the
        /// types "", "FrontCover", "" give "Page 1", "FrontCover 1", "Page 2". Call it after any
        /// change to page count or order.
        /// </summary>
        public void UpdateNames()
        {
            SortedList<string, int> typeCount = new SortedList<string, int>();
            for (int i = 0; i < comicInfo.Count; i++)
            {
                string name = comicInfo[i].Type;
                if (name == "") name = "Page";
                if (typeCount.ContainsKey(name))
                {
                    typeCount[name]++;
                }
                else
                {
                    typeCount.Add(name, 1);
                }
                listViewPages.Items[i].Text = name + " " + typeCount[name];
            }
        }

        private void openXmlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (openXmlDialog.ShowDialog() == DialogResult.OK)
            {
                // The reader gets the chosen file's directory and name, so the xml can have any
                // name. Open Folder always looks for ComicInfo.xml.
                LoadComicInfo(new ComicInfo(new ReaderFolder(Path.GetDirectoryName(openXmlDialog.FileName), Path.GetFileName(openXmlDialog.FileName))));
            }
        }

        private void openFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.SelectedPath="C:\\CYNOLOR\\Projects\\Comics";
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                LoadComicInfo(new ComicInfo(new ReaderFolder(folderBrowserDialog1.SelectedPath, "ComicInfo.xml")));
            }
        }

        private void openPackageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                LoadComicInfo(new ComicInfo(new ReaderPackage(openFileDialog1.FileName)));
            }
        }

        private void saveInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Pre-fills the save name with the last xml file chosen for opening.
            saveXmlDialog.FileName = openXmlDialog.FileName;
            if (saveXmlDialog.ShowDialog() == DialogResult.OK)
            {
                comicInfo.SaveInfo(saveXmlDialog.FileName);
            }
        }

        private void saveFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                comicInfo.Save(new WriterFolder(folderBrowserDialog1.SelectedPath));
            }
        }

        private void savePackageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Pre-fills the package name with the last package chosen for opening.
            saveFileDialog1.FileName = openFileDialog1.FileName;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                comicInfo.Save(new WriterPackage(saveFileDialog1.FileName));
            }
        }

        PageInfo pageInfo = null;

        /// <summary>
        /// The handler also fires while the selection is empty during a change. That case is
        /// ignored.
        /// </summary>
        private void listViewPages_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewPages.SelectedIndices.Count > 0)
            {
                int index = listViewPages.SelectedIndices[0];

                if (pageInfo != null)
                {
                    // Releases the image of the previously selected page, so this form keeps only
                    // the selected page's image loaded.
                    pageInfo.Image = null;
                }
                pageInfo = comicInfo[index];
                pageInfo.Image = comicInfo.GetImage(index);
                // The zoom and tool bar appears only for a page that has a Page. The fit buttons
                // depend on this, because they divide by Page's size.
                toolStrip1.Visible = (pageInfo.Page != null);

                if (pageInfo.Page != null)
                {
                    pageEditor.SetPageInfo(pageInfo);
                }
                else
                {
                    pageEditor.Reset();
                }
                // The side controls are bound even when Page is null.
                balloonControl.Bind(pageInfo);
                frameControl.Bind(pageInfo);
                textControl.Bind(pageInfo);
                pageControl.Bind(pageInfo);
                // Shows the scale as a truncated whole percent. For example, 0.5 shows as "50%".
                toolStripComboBoxScale.Text = "" + (int)(100 * pageEditor.Scale) + "%";
            }
        }

        private void toolStripButtonZoomIn_Click(object sender, EventArgs e)
        {
            // Zoom steps are factors of two. The text is truncated, so halving 0.25 gives 0.125
            // and shows "12%".
            pageEditor.Scale *= 2;
            toolStripComboBoxScale.Text = "" + (int)(100 * pageEditor.Scale) + "%";
        }

        private void toolStripButtonZoomOut_Click(object sender, EventArgs e)
        {
            pageEditor.Scale /= 2;
            toolStripComboBoxScale.Text = "" + (int)(100 * pageEditor.Scale) + "%";
        }

        private void toolStripButtonOne_Click(object sender, EventArgs e)
        {
            // Fits the page height to the editor. For example, 900 / 1800 gives a scale of 0.5.
            pageEditor.Scale = ((float)pageEditor.Size.Height) / pageEditor.Page.Height;
            toolStripComboBoxScale.Text = "" + (int)(100 * pageEditor.Scale) + "%";
        }

        private void toolStripButtonWide_Click(object sender, EventArgs e)
        {
            // Fits the page width in the same way, using the widths instead.
            pageEditor.Scale = ((float)pageEditor.Size.Width) / pageEditor.Page.Width;
            toolStripComboBoxScale.Text = "" + (int)(100 * pageEditor.Scale) + "%";
        }

        private void toolStripButtonActual_Click(object sender, EventArgs e)
        {
            pageEditor.Scale = 1;
            toolStripComboBoxScale.Text = "100%";
        }

        /// <summary>
        /// Reads only the leading digits, so "150%" gives 150 and a scale of 1.5. Text with no
        /// leading digit leaves Substring empty, TryParse fails and the scale is unchanged. In
        /// every case the text is rewritten from the scale that is actually in effect.
        /// </summary>
        private void toolStripComboBoxScale_Validated(object sender, EventArgs e)
        {
            int i=0;
            while (i<toolStripComboBoxScale.Text.Length && Char.IsDigit(toolStripComboBoxScale.Text,i))
            {
                i++;
            }
            int percent;
            if (int.TryParse(toolStripComboBoxScale.Text.Substring(0, i), out percent))
            {
                pageEditor.Scale = percent/100.0f;
            }
            toolStripComboBoxScale.Text = "" + (int)(100 * pageEditor.Scale) + "%";
        }

        private void toolStripComboBoxScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing a preset sets Text, so the same parser applies.
            toolStripComboBoxScale_Validated(sender, e);
        }

        private void toolStripButtonBalloon_CheckedChanged(object sender, EventArgs e)
        {
            if (toolStripButtonBalloon.Checked)
            {
                // Unchecking the other tools raises their CheckedChanged handlers, which
                // deactivate them before this tool is activated. This keeps at most one tool
                // active on pageEditor.
                toolStripButtonFrame.Checked = false;
                toolStripButtonText.Checked = false;
                balloonControl.Activate(pageEditor);
            }
            else
            {
                balloonControl.Disactivate();
            }
        }

        private void toolStripButtonFrame_CheckedChanged(object sender, EventArgs e)
        {
            if (toolStripButtonFrame.Checked)
            {
                toolStripButtonBalloon.Checked = false;
                toolStripButtonText.Checked = false;
                frameControl.Activate(pageEditor);
            }
            else
            {
                frameControl.Disactivate();
            }
        }

        private void toolStripButtonText_CheckedChanged(object sender, EventArgs e)
        {
            if (toolStripButtonText.Checked)
            {
                toolStripButtonFrame.Checked = false;
                toolStripButtonBalloon.Checked = false;
                textControl.Activate(pageEditor);
            }
            else
            {
                textControl.Disactivate();
            }
        }

        /// <summary>
        /// Each chosen file is appended to comicInfo with a matching blank list item. Its thumbnail
        /// comes later from the idle handler.
        /// </summary>
        private void toolStripButtonImageAdd_Click(object sender, EventArgs e)
        {
            if (openImageDialog.ShowDialog() == DialogResult.OK)
            {
                foreach (string fileName in openImageDialog.FileNames)
                {
                    comicInfo.AddPage(fileName);
                    listViewPages.Items.Add(new ListViewItem());
                }
                UpdateNames();
            }
        }

        private void toolStripButtonImageRemove_Click(object sender, EventArgs e)
        {
            // Each pass takes the first selected index and removes that entry from both the list
            // and comicInfo, so the two stay aligned while the indices shift.
            while (listViewPages.SelectedIndices.Count > 0)
            {
                int index = listViewPages.SelectedIndices[0];
                listViewPages.Items.RemoveAt(index);
                comicInfo.RemovePage(index);
            }
            UpdateNames();

            // The removed page may have been the one being edited, so the editor and the page
            // state are cleared.
            pageEditor.Reset();
            toolStrip1.Visible = false;
            pageControl.Visible = false;
            pageInfo = null;
        }

        private void toolStripButtonImageUp_Click(object sender, EventArgs e)
        {
            if (listViewPages.SelectedIndices.Count > 0)
            {
                int index = listViewPages.SelectedIndices[0];
                if (index > 0)
                {
                    // Swaps the pages in comicInfo, then swaps the two items' ImageIndex values so
                    // the thumbnails move with their pages.
                    comicInfo.SwapPages(index, index - 1);

                    int idx = listViewPages.Items[index].ImageIndex;
                    listViewPages.Items[index].ImageIndex = listViewPages.Items[index - 1].ImageIndex;
                    listViewPages.Items[index - 1].ImageIndex = idx;

                    UpdateNames();

                    listViewPages.SelectedIndices.Clear();
                    // Reselecting the moved page raises the selection handler, which rebinds it at
                    // its new index.
                    listViewPages.SelectedIndices.Add(index - 1);
                }
            }
        }

        private void toolStripButtonImageDown_Click(object sender, EventArgs e)
        {
            if (listViewPages.SelectedIndices.Count > 0)
            {
                int index = listViewPages.SelectedIndices[0];
                // The last page cannot move down.
                if (index < comicInfo.Count - 1)
                {
                    comicInfo.SwapPages(index, index + 1);

                    int idx = listViewPages.Items[index].ImageIndex;
                    listViewPages.Items[index].ImageIndex = listViewPages.Items[index + 1].ImageIndex;
                    listViewPages.Items[index + 1].ImageIndex = idx;

                    UpdateNames();
                    listViewPages.SelectedIndices.Clear();
                    listViewPages.SelectedIndices.Add(index + 1);
                }
            }
        }

        private void toolStripButtonMetadata_Click(object sender, EventArgs e)
        {
            using (MetadataDialog metadataDialog = new MetadataDialog())
            {
                // The dialog works on the live comicInfo rather than on a copy.
                metadataDialog.ComicInfo = comicInfo;
                metadataDialog.ShowDialog();
            }
        }

        private void batchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (BatchDialog batchDialog = new BatchDialog())
            {
                batchDialog.ComicInfo = comicInfo;
                batchDialog.ShowDialog(this);
            }

            // Rebinds the page control so it reads the current page again after the batch dialog
            // closes.
            if (pageInfo != null)
            {
                pageControl.Bind(pageInfo);
            }
        }

        /// <summary>
        /// Appends a page with no file and selects it. The selection raises the handler that binds
        /// the new page.
        /// </summary>
        public void AddEmptyPage()
        {
            comicInfo.AddPage(null);
            listViewPages.Items.Add(new ListViewItem());
            UpdateNames();
            listViewPages.SelectedIndices.Clear();
            listViewPages.SelectedIndices.Add(comicInfo.Count - 1);
        }

        private void addEmptyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddEmptyPage();
        }
    }
}
