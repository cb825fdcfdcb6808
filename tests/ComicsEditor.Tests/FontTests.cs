/*
 * Checks the path from a comic's text styles to an embedded font file. A folder's ComicInfo.xml
 * names two families, and the Fonts dialog lists both. Both rows are set to embed and confirmed
 * with OK, but only DejaVu Sans is expected in the comic's font table. Opening the dialog a second
 * time must show that font as embedded, and confirming again must keep it. Save must then write a
 * Font entry and a byte-for-byte copy of the installed font file.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ComicsEditor.Tests
{
    /// <summary>
    /// The Fonts dialog with the installed-font list that stubs/fonts-registry.sh fills.
    /// </summary>
    public class FontTests
    {
        /// <summary>
        /// Calling Init makes sure the static constructor of Helpers has run, so the cache folder,
        /// downloader and registry folder exist before any test.
        /// </summary>
        public FontTests() { Helpers.Init(); }

        [Fact]
        public void EmbedFontFilePutsTheInstalledFontInTheTableAndSaveWritesIt()
        {
            string dir = Helpers.TempDir();
            Helpers.Png(dir, "a.png", 60, 60);
            File.WriteAllText(Path.Combine(dir, "ComicInfo.xml"), @"<ComicInfo><Pages><Page Key=""a.png""><TextData>
<TextArea font-family=""DejaVu Sans"" fill=""rgb(0,0,0)""><text x=""0"" y=""0"">Hi <tspan font-family=""serif"">there</tspan></text></TextArea>
</TextData></Page></Pages></ComicInfo>");
            ComicInfo comic = new ComicInfo(new ReaderFolder(dir, "ComicInfo.xml"));

            using (FontDialog dialog = new FontDialog())
            {
                dialog.Show();
                dialog.ComicInfo = comic;
                DataGridView grid = Helpers.Get<DataGridView>(dialog, "dataGridView1");
                // The families are expected in the order they first appear: the TextArea's own
                // family, then the one on the tspan.
                Assert.Equal(new[] { "DejaVu Sans", "serif" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                // This cell value is what marks a row as a font to embed.
                grid.Rows[0].Cells[1].Value = "<embed font file>";
                grid.Rows[1].Cells[1].Value = "<embed font file>";
                // The OK handler is called by reflection with a null sender and empty event args,
                // as if the button were clicked.
                Helpers.Click(dialog, "buttonOK_Click");
            }

            // The serif row was set to embed as well, yet only DejaVu Sans is expected as a key.
            Assert.Equal(new[] { "DejaVu Sans" }, comic.Fonts.Keys);

            // Opened again, the dialog shows the font as embedded, and OK keeps it.
            using (FontDialog dialog = new FontDialog())
            {
                dialog.Show();
                dialog.ComicInfo = comic;
                Assert.Equal("<embed font file>", Helpers.Get<DataGridView>(dialog, "dataGridView1").Rows[0].Cells[1].Value);
                Helpers.Click(dialog, "buttonOK_Click");
            }

            Assert.Equal(new[] { "DejaVu Sans" }, comic.Fonts.Keys);
            string output = Helpers.TempDir();
            comic.Save(new WriterFolder(output));
            // The saved entry keys the font under fonts/ by its file name.
            Assert.Contains("<Font Name=\"DejaVu Sans\" Key=\"fonts/DejaVuSans.ttf\" />", File.ReadAllText(Path.Combine(output, "ComicInfo.xml")));
            Assert.Equal(File.ReadAllBytes("/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf"), File.ReadAllBytes(Path.Combine(output, "fonts/DejaVuSans.ttf")));
        }
    }
}
