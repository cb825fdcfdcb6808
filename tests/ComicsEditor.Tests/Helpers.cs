using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace ComicsEditor.Tests
{
    /// <summary>
    /// What Program.Main sets up (the cache folder and the downloader), plus a registry folder
    /// filled by stubs/fonts-registry.sh, and ways to reach the form's private parts.
    /// </summary>
    static class Helpers
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        static Helpers()
        {
            ComicInfo.CachePath = TempDir();
            Downloader.Default = new Downloader();
            string registry = TempDir();
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/fonts-registry.sh");
            Process.Start(new ProcessStartInfo("sh", "\"" + script + "\" \"" + registry + "\"") { UseShellExecute = false }).WaitForExit();
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registry);
        }

        public static void Init() { }

        public static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "comics-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// A black image with a white ellipse in the middle, for the balloon fill.
        /// </summary>
        public static string Png(string dir, string name, int width, int height)
        {
            string path = Path.Combine(dir, name);
            using (Bitmap bmp = new Bitmap(width, height))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.Black);
                g.FillEllipse(Brushes.White, width / 4, height / 4, width / 2, height / 2);
                bmp.Save(path, ImageFormat.Png);
            }
            return path;
        }

        /// <summary>
        /// A folder with three page images, an embedded font and a description, "info.xml", whose
        /// cover has a panel, a balloon path and a text area.
        /// </summary>
        public static string Sample()
        {
            string dir = TempDir();
            Png(dir, "a.png", 120, 160);
            Png(dir, "b.png", 100, 100);
            Png(dir, "c.png", 80, 60);
            Directory.CreateDirectory(Path.Combine(dir, "fonts"));
            File.Copy("/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf", Path.Combine(dir, "fonts/DejaVuSans.ttf"));
            File.WriteAllText(Path.Combine(dir, "info.xml"), @"<?xml version=""1.0""?>
<ComicInfo>
<Title>Sample &amp; Co</Title>
<Unlisted>dropped</Unlisted>
<Year>2020</Year>
<Fonts>
<Font Name=""DejaVu Sans"" Key=""fonts/DejaVuSans.ttf"" />
</Fonts>
<Pages>
<Page Image=""0"" Key=""a.png"" Type=""Cover"" ImageWidth=""120"" ImageHeight=""160"">
<Panels><Panel x=""10"" y=""10"" width=""50"" height=""60"" /></Panels>
<Graphics><path d=""M10 10l40 0l0 40l-40 0z"" fill=""rgb(255, 255, 255)"" stroke=""rgb(0,0,0)"" stroke-width=""2"" /></Graphics>
<TextData><TextArea font-family=""serif"" font-size=""12"" fill=""rgb(0,0,0)"" transform=""translate(20,30)""><text x=""0"" y=""0"">Hi</text></TextArea></TextData>
</Page>
<Page Image=""1"" Key=""b.png"" />
<Page Image=""2"" Key=""c.png"" />
</Pages>
</ComicInfo>
");
            return dir;
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, Any).GetValue(owner);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, Any).Invoke(owner, args);
        }

        public static void Click(object owner, string handler)
        {
            Call(owner, handler, null, EventArgs.Empty);
        }

        /// <summary>
        /// Opens the comic in the form as the File menu does, then runs the idle handler until
        /// every page has its thumbnail.
        /// </summary>
        public static void Open(Form1 form, ComicInfo comicInfo)
        {
            form.Show();
            Call(form, "LoadComicInfo", comicInfo);
            WaitThumbnails(form);
        }

        /// <summary>
        /// Opens the description of a Sample folder in the form, as File > Open Xml does.
        /// </summary>
        public static ComicInfo OpenSample(Form1 form, string dir)
        {
            ComicInfo comicInfo = new ComicInfo(new ReaderFolder(dir, "info.xml"));
            Open(form, comicInfo);
            return comicInfo;
        }

        public static void WaitThumbnails(Form1 form)
        {
            ListView list = Get<ListView>(form, "listViewPages");
            DateTime end = DateTime.Now.AddSeconds(20);
            while (DateTime.Now < end)
            {
                Click(form, "OnApplicationIdle");
                bool done = true;
                foreach (ListViewItem item in list.Items) done &= item.ImageIndex >= 0;
                if (done) return;
                Thread.Sleep(20);
            }
            throw new TimeoutException("thumbnails");
        }

        public static void Select(Form1 form, int index)
        {
            ListView list = Get<ListView>(form, "listViewPages");
            list.SelectedIndices.Clear();
            list.SelectedIndices.Add(index);
        }

        /// <summary>
        /// Presses the mouse at one page point, drags through the others and releases.
        /// </summary>
        public static void Mouse(PageEditor editor, params Point[] points)
        {
            Call(editor, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, points[0].X, points[0].Y, 0));
            foreach (Point p in points)
                Call(editor, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, p.X, p.Y, 0));
            Call(editor, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, points[points.Length - 1].X, points[points.Length - 1].Y, 0));
        }
    }
}
