using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ComicsEditor.Tests
{
    /// <summary>
    /// Open Xml, Open Folder, Save Info and Save Folder, as the File menu runs them.
    /// </summary>
    public class FileTests
    {
        public FileTests() { Helpers.Init(); }

        [Fact]
        public void OpenXmlLoadsMetadataFontsPagesAndNamesThemPerType()
        {
            string dir = Helpers.Sample();
            using (Form1 form = new Form1())
            {
                ComicInfo comic = new ComicInfo(new ReaderFolder(dir, "info.xml"));
                Helpers.Open(form, comic);

                Assert.Equal(new[] { "Title", "Year" }, comic.Metadata.Select(m => m.Key));
                Assert.Equal("Sample & Co", comic.Metadata[0].Value);
                Assert.Equal("fonts/DejaVuSans.ttf", comic.Fonts["DejaVu Sans"].Key);
                Assert.Contains(FontInfo.EmbeddedFonts.Families, f => f.Name == "DejaVu Sans");
                Assert.Equal(new Rectangle(10, 10, 50, 60), comic[0].Frames.Single().Rectangle);
                Assert.True(comic[0].Balloons.Single().IsReadOnly);
                Assert.Equal(new Point(20, 30), comic[0].Texts.Single().Position);
                Assert.Equal("Hi", comic[0].Texts[0].Formatted.Value);
                Assert.Equal(new[] { "Cover 1", "Page 1", "Page 2" }, Helpers.Get<ListView>(form, "listViewPages").Items.Cast<ListViewItem>().Select(i => i.Text));
                ImageList previews = Helpers.Get<ImageList>(form, "imageListPreview");
                Assert.Equal(3, previews.Images.Count);
                // c.png is 80x60: its thumbnail is 100x75, centred with white rows above and below.
                Bitmap wide = (Bitmap)previews.Images[Helpers.Get<ListView>(form, "listViewPages").Items[2].ImageIndex];
                Assert.Equal(Color.White.ToArgb(), wide.GetPixel(0, 30).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), wide.GetPixel(10, 60).ToArgb());
            }
        }

        [Fact]
        public void OpenFolderListsOneKeyedPagePerImageInNameOrder()
        {
            string dir = Helpers.TempDir();
            Helpers.Png(dir, "2.png", 30, 40);
            Helpers.Png(dir, "1.bmp", 30, 40);
            Helpers.Png(dir, "3.gif", 30, 40);
            File.WriteAllText(Path.Combine(dir, "notes.txt"), "not a page");

            ComicInfo comic = new ComicInfo(new ReaderFolder(dir, "ComicInfo.xml"));

            Assert.Equal(new[] { "1.bmp", "2.png", "3.gif" }, Enumerable.Range(0, comic.Count).Select(i => comic[i].Key));
            Assert.Equal(new Size(30, 40), comic.GetImage(2).Size);
        }

        [Fact]
        public void SaveInfoWritesEverythingAndOpensAgainToTheSameComic()
        {
            string dir = Helpers.Sample();
            ComicInfo comic = new ComicInfo(new ReaderFolder(dir, "info.xml"));
            comic.GetImage(1);
            comic[1].Frames.Add(new Frame(comic[1].Page, new Rectangle(1, 2, 40, 50), false));
            string file = Path.Combine(dir, "saved.xml");

            comic.SaveInfo(file);

            string xml = File.ReadAllText(file);
            string hash = ComicInfo.HashToString(new System.Security.Cryptography.SHA256Managed().ComputeHash(File.ReadAllBytes(Path.Combine(dir, "b.png"))));
            Assert.Contains("<Title>Sample &amp; Co</Title>", xml);
            Assert.Contains("<Font Name=\"DejaVu Sans\" Key=\"fonts/DejaVuSans.ttf\" />", xml);
            Assert.Contains("<Page Image=\"1\" ImageSize=\"" + new FileInfo(Path.Combine(dir, "b.png")).Length + "\" ImageWidth=\"100\" ImageHeight=\"100\" ImageHash=\"" + hash + "\" Key=\"b.png\">", xml);
            Assert.Contains("<Panel x=\"1\" y=\"2\" width=\"40\" height=\"50\" />", xml);
            Assert.Contains("<path d=\"M10 10l40 0l0 40l-40 0z\" fill=\"rgb(255,255,255)\" stroke=\"rgb(0,0,0)\" stroke-width=\"2\" />", xml);
            Assert.Contains("<TextArea font-family=\"serif\" font-size=\"12\" fill=\"rgb(0,0,0)\" stroke=\"none\" transform=\"translate(20,30)\">", xml);
            Assert.Equal(xml, new ComicInfo(new ReaderFolder(dir, "saved.xml")).ToXml());
        }

        [Fact]
        public void SaveFolderWritesDescriptionFontsAndPageImages()
        {
            string dir = Helpers.Sample();
            ComicInfo comic = new ComicInfo(new ReaderFolder(dir, "info.xml"));
            string output = Helpers.TempDir();

            comic.Save(new WriterFolder(output));

            Assert.Equal(File.ReadAllBytes(Path.Combine(dir, "fonts/DejaVuSans.ttf")), File.ReadAllBytes(Path.Combine(output, "fonts/DejaVuSans.ttf")));
            Assert.Equal(File.ReadAllBytes(Path.Combine(dir, "c.png")), File.ReadAllBytes(Path.Combine(output, "c.png")));
            ComicInfo again = new ComicInfo(new ReaderFolder(output, "ComicInfo.xml"));
            Assert.Equal(comic.ToXml(), again.ToXml());
            Assert.Equal(new Size(120, 160), again.GetImage(0).Size);
        }

        [Fact]
        public void WriterFolderRejectsKeysOutsideItsFolderAndTruncatesOldFiles()
        {
            string output = Helpers.TempDir();
            WriterFolder writer = new WriterFolder(output);
            File.WriteAllText(Path.Combine(output, "page.png"), "a much longer old content");

            writer.AddStream("page.png", new MemoryStream(new byte[] { 1, 2 }));

            Assert.Equal(new byte[] { 1, 2 }, File.ReadAllBytes(Path.Combine(output, "page.png")));
            Assert.Throws<IOException>(() => writer.AddStream("../escape.png", new MemoryStream()));
        }
    }
}
