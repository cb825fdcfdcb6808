/*
 * Exercises Form1 through its private controls and handlers, reached by reflection through
 * Helpers. Each test opens the three-page sample folder and waits for every thumbnail before
 * acting. It then selects pages, clicks toolbar handlers and checks three things: the list
 * captions, the page editor, and the XML that ComicInfo produces. A separate test drives the
 * metadata dialog alone on a comic built in code, with no form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ComicsEditor.Tests
{
    /// <summary>
    /// The page list, the page panel, zoom and the metadata dialog, clicked on Form1.
    /// </summary>
    public class FormTests
    {
        public FormTests() { Helpers.Init(); }

        /// <summary>
        /// Returns the captions of the page list in display order.
        /// </summary>
        static string[] names(Form1 form)
        {
            return Helpers.Get<ListView>(form, "listViewPages").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        [Fact]
        public void ClickedPageShowsInEditorAndPagePanelEditsChangeIt()
        {
            string dir = Helpers.Sample();
            using (Form1 form = new Form1())
            {
                ComicInfo comic = Helpers.OpenSample(form, dir);
                Helpers.Select(form, 0);
                // Page 0 is selected first so that moving the selection to page 1 can be checked
                // to drop page 0's image.
                Helpers.Select(form, 1);

                Assert.Same(comic[1].Page, Helpers.Get<PageEditor>(form, "pageEditor").Page);
                Assert.Equal(new Size(100, 100), comic[1].Image.Size);
                // The previously shown page is expected to have no image loaded once the selection
                // moves on.
                Assert.Null(comic[0].Image);
                PageControl panel = Helpers.Get<PageControl>(form, "pageControl");
                Assert.True(panel.Visible);
                // The size label rounds bytes up to whole kilobytes; for 1025 bytes, (1025 + 1023)
                // / 1024 = 2, giving "2K".
                Assert.Equal((new FileInfo(Path.Combine(dir, "b.png")).Length + 1023) / 1024 + "K", Helpers.Get<Label>(panel, "lblSize").Text);
                Assert.Equal("100", Helpers.Get<Label>(panel, "lblHeight").Text);

                Helpers.Get<ComboBox>(panel, "comboType").SelectedItem = "Story";
                Helpers.Get<CheckBox>(panel, "chkDouble").Checked = true;
                DateTimePicker date = Helpers.Get<DateTimePicker>(panel, "date");
                date.Checked = true;
                date.Value = new DateTime(2021, 5, 6);
                // The surrounding spaces are expected to be trimmed, giving Key="page2.png" in the
                // XML.
                Helpers.Get<TextBox>(panel, "txtKey").Text = " page2.png ";
                Helpers.Get<TextBox>(panel, "txtUrl").Text = "http://127.0.0.1:1/b.png";

                // Captions count pages per type, so with b.png now "Story 1", c.png becomes "Page
                // 1" instead of "Page 2".
                Assert.Equal(new[] { "Cover 1", "Story 1", "Page 1" }, names(form));
                Assert.Contains("ImageHeight=\"100\" ImageHash=", comic.ToXml());
                Assert.Contains("Key=\"page2.png\" URL=\"http://127.0.0.1:1/b.png\" Type=\"Story\" DoublePage=\"true\" Date=\"2021-05-06\">", comic.ToXml());
            }
        }

        [Fact]
        public void PagesAreAddedRemovedAndReorderedWithTheirThumbnails()
        {
            using (Form1 form = new Form1())
            {
                ComicInfo comic = Helpers.OpenSample(form, Helpers.Sample());
                ListView list = Helpers.Get<ListView>(form, "listViewPages");
                // Image indices are captured once all thumbnails are ready, to check later that
                // each index moves with its page.
                int[] thumbnails = list.Items.Cast<ListViewItem>().Select(i => i.ImageIndex).ToArray();

                Helpers.Select(form, 1);
                // Moving page 1 down swaps it with page 2, and the selection follows it to index
                // 2.
                Helpers.Click(form, "toolStripButtonImageDown_Click");
                Assert.Equal(new[] { "a.png", "c.png", "b.png" }, Enumerable.Range(0, comic.Count).Select(i => comic[i].Key));
                Assert.Equal(new[] { thumbnails[0], thumbnails[2], thumbnails[1] }, list.Items.Cast<ListViewItem>().Select(i => i.ImageIndex));
                Assert.Equal(2, list.SelectedIndices[0]);
                Helpers.Click(form, "toolStripButtonImageUp_Click");
                // Two moves up take b.png from index 2 to index 0: a,c,b becomes a,b,c and then
                // b,a,c.
                Helpers.Click(form, "toolStripButtonImageUp_Click");
                Assert.Equal(new[] { "b.png", "a.png", "c.png" }, Enumerable.Range(0, comic.Count).Select(i => comic[i].Key));
                Assert.Equal(new[] { "Page 1", "Cover 1", "Page 2" }, names(form));

                // Removal acts on the selected page, which is b.png at index 0 after the moves,
                // and leaves the editor with no page.
                Helpers.Click(form, "toolStripButtonImageRemove_Click");
                Assert.Equal(new[] { "a.png", "c.png" }, Enumerable.Range(0, comic.Count).Select(i => comic[i].Key));
                Assert.Equal(new[] { "Cover 1", "Page 1" }, names(form));
                Assert.Null(Helpers.Get<PageEditor>(form, "pageEditor").Page);

                // A page added from a file path is loaded on demand, and its key is the file name.
                comic.AddPage(Helpers.Png(Helpers.TempDir(), "added.png", 40, 50));
                Assert.Equal(new Size(40, 50), comic.GetImage(2).Size);
                Assert.Contains(" Key=\"added.png\"", comic.ToXml());
            }
        }

        [Fact]
        public void AddEmptyAppendsAPageWithNoImageAndSelectsIt()
        {
            using (Form1 form = new Form1())
            {
                ComicInfo comic = Helpers.OpenSample(form, Helpers.Sample());
                Helpers.Select(form, 0);

                // The new page goes after the three sample pages and is selected. Since it has no
                // image, the editor shows nothing and toolStrip1 is hidden.
                Helpers.Click(form, "addEmptyToolStripMenuItem_Click");

                Assert.Equal(4, comic.Count);
                Assert.Equal(3, Helpers.Get<ListView>(form, "listViewPages").SelectedIndices[0]);
                Assert.Equal("Page 3", names(form)[3]);
                Assert.Null(comic[3].Image);
                Assert.Null(Helpers.Get<PageEditor>(form, "pageEditor").Page);
                Assert.False(Helpers.Get<ToolStrip>(form, "toolStrip1").Visible);
                // An empty page is written with only its index and no Key.
                Assert.Contains("<Page Image=\"3\">", comic.ToXml());
            }
        }

        [Fact]
        public void ZoomButtonsAndScaleBoxDrawThePageAtTheirScale()
        {
            using (Form1 form = new Form1())
            {
                Helpers.OpenSample(form, Helpers.Sample());
                Helpers.Select(form, 0);
                PageEditor editor = Helpers.Get<PageEditor>(form, "pageEditor");
                ToolStripComboBox box = Helpers.Get<ToolStripComboBox>(form, "toolStripComboBoxScale");
                Assert.Equal(1f, editor.Scale);

                Helpers.Click(form, "toolStripButtonZoomIn_Click");
                // a.png is 120x160, so at 200% its output rectangle and the scroll size are both
                // 240x320.
                Assert.Equal(new RectangleF(0, 0, 240, 320), editor.Page.Output);
                Assert.Equal(new Size(240, 320), editor.AutoScrollMinSize);
                Assert.Equal("200%", box.Text);
                using (Bitmap shot = new Bitmap(editor.Width, editor.Height))
                {
                    editor.DrawToBitmap(shot, new Rectangle(Point.Empty, shot.Size));
                    // At 200% the white ellipse spans x 60 to 180 and y 80 to 240. The point
                    // (120,200) falls inside it, and (200,40) lies outside it on black.
                    Assert.Equal(Color.White.ToArgb(), shot.GetPixel(120, 200).ToArgb());
                    Assert.Equal(Color.Black.ToArgb(), shot.GetPixel(200, 40).ToArgb());
                }

                Helpers.Click(form, "toolStripButtonZoomOut_Click");
                Assert.Equal(1f, editor.Scale);
                Helpers.Click(form, "toolStripButtonOne_Click");
                // The One button fits the page's height of 160 to the editor's height.
                Assert.Equal((float)editor.Height / 160, editor.Scale);
                Helpers.Click(form, "toolStripButtonWide_Click");
                // The Wide button fits the page's width of 120 to the editor's width.
                Assert.Equal((float)editor.Width / 120, editor.Scale);
                Helpers.Click(form, "toolStripButtonActual_Click");
                Assert.Equal(120, editor.Page.Output.Width);

                // The leading number is expected to be read from the box, so "50% of it" gives
                // 60x80, and the text is rewritten as "50%".
                box.Text = "50% of it";
                Helpers.Click(form, "toolStripComboBoxScale_Validated");
                Assert.Equal(new SizeF(60, 80), editor.Page.Output.Size);
                Assert.Equal("50%", box.Text);
                // Text with no number leaves the previous 0.5 scale unchanged.
                box.Text = "big";
                Helpers.Click(form, "toolStripComboBoxScale_Validated");
                Assert.Equal(0.5f, editor.Scale);
            }
        }

        [Fact]
        public void MetadataDialogTypesCellsAddsFieldsAndWritesThemOnOK()
        {
            // The field order fixes the grid rows: Title 0, Year 1, Manga 2, LanguageISO 3.
            ComicInfo comic = new ComicInfo();
            comic.Metadata.Add(new KeyValuePair<string, string>("Title", "Old"));
            comic.Metadata.Add(new KeyValuePair<string, string>("Year", "2020"));
            comic.Metadata.Add(new KeyValuePair<string, string>("Manga", "Yes"));
            comic.Metadata.Add(new KeyValuePair<string, string>("LanguageISO", "xx"));
            using (MetadataDialog dialog = new MetadataDialog())
            {
                dialog.ComicInfo = comic;
                DataGridView grid = Helpers.Get<DataGridView>(dialog, "dataGridView1");
                ComboBox fields = Helpers.Get<ComboBox>(dialog, "comboBox1");

                // Year gets an integer cell, Manga a check box, and LanguageISO a combo box whose
                // first item keeps the stored "xx".
                Assert.Equal(typeof(int), grid.Rows[1].Cells[1].ValueType);
                Assert.IsType<DataGridViewCheckBoxCell>(grid.Rows[2].Cells[1]);
                Assert.Equal("xx", ((KeyValuePair<string, string>)((DataGridViewComboBoxCell)grid.Rows[3].Cells[1]).Items[0]).Key);

                // Opening the drop-down refills the field list with names not already in the grid,
                // so Title is absent.
                Helpers.Click(dialog, "comboBox1_DropDown");
                Assert.DoesNotContain("Title", fields.Items.Cast<string>());
                // Picking a field appends its row at index 4.
                fields.SelectedItem = "Writer";
                grid.Rows[4].Cells[1].Value = "Ann";
                // A blanked value drops its field on OK, while the other fields keep their order
                // and Writer is appended.
                grid.Rows[0].Cells[1].Value = "";
                Helpers.Click(dialog, "buttonOK_Click");
            }

            Assert.Equal(new[] { "Year=2020", "Manga=Yes", "LanguageISO=xx", "Writer=Ann" }, comic.Metadata.Select(m => m.Key + "=" + m.Value));
            Assert.Contains("<Writer>Ann</Writer>", comic.ToXml());
        }
    }
}
