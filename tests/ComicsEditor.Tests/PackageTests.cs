/*
 * Round-trips a comic through a zip package. Saving the sample folder must produce one entry for
 * the description, each image and the font. Reading that package back must yield the first image
 * and XML identical to the source. A second test writes a package with no description; there, only
 * the image entries are expected to become pages, sorted by name.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using SharpCompress.Archives;
using Xunit;

namespace ComicsEditor.Tests
{
    /// <summary>
    /// Save Package and Open Package.
    /// </summary>
    public class PackageTests
    {
        public PackageTests() { Helpers.Init(); }

        [Fact]
        public void SavePackageWritesAZipThatOpensAgainWithItsImagesAtOnce()
        {
            string dir = Helpers.Sample();
            ComicInfo comic = new ComicInfo(new ReaderFolder(dir, "info.xml"));
            string file = Path.Combine(Helpers.TempDir(), "comic.cbz");

            // WriterPackage receives the whole comic, including the fonts/ file listed in the
            // description.
            comic.Save(new WriterPackage(file));

            // Keys are sorted ordinally so the check does not depend on the order of entries in
            // the archive.
            using (IArchive zip = ArchiveFactory.Open(file))
                Assert.Equal(new[] { "ComicInfo.xml", "a.png", "b.png", "c.png", "fonts/DejaVuSans.ttf" }, zip.Entries.Select(e => e.Key).OrderBy(k => k, System.StringComparer.Ordinal));
            // The preview thread starts reading entries as soon as the package opens, while the
            // page view asks for the first image.
            ComicInfo again = new ComicInfo(new ReaderPackage(file));
            Assert.Equal(new Size(120, 160), again.GetImage(0).Size);
            // Equal XML means the package keeps every page, panel, path, text area and font entry
            // of the folder.
            Assert.Equal(comic.ToXml(), again.ToXml());
        }

        [Fact]
        public void PackageWithoutDescriptionListsItsImagesAsPages()
        {
            string dir = Helpers.TempDir();
            Helpers.Png(dir, "p2.png", 20, 30);
            Helpers.Png(dir, "p1.jpg", 20, 30);
            string file = Path.Combine(dir, "plain.zip");
            // Entries are added in reverse name order, with a non-image file among them, and Close
            // finishes the archive.
            WriterPackage writer = new WriterPackage(file);
            foreach (string name in new[] { "p2.png", "p1.jpg" })
                using (FileStream s = File.OpenRead(Path.Combine(dir, name)))
                    writer.AddStream(name, s);
            writer.AddStream("readme.txt", new MemoryStream(new byte[] { 65 }));
            writer.Close();

            ComicInfo comic = new ComicInfo(new ReaderPackage(file));

            // p1.jpg comes first despite being added second, and readme.txt is not listed as a
            // page.
            Assert.Equal(new[] { "p1.jpg", "p2.png" }, Enumerable.Range(0, comic.Count).Select(i => comic[i].Key));
            Assert.Equal(new Size(20, 30), comic.GetImage(1).Size);
        }
    }
}
