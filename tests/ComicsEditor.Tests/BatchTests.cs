using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ComicsEditor.Tests
{
    /// <summary>
    /// Remote pages, served by an HTTP server on this machine's loopback address.
    /// </summary>
    public class BatchTests : IDisposable
    {
        readonly HttpListener server = new HttpListener();
        readonly Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();
        readonly string address;
        int requests;

        public BatchTests()
        {
            Helpers.Init();
            string dir = Helpers.TempDir();
            files["/page1.png"] = File.ReadAllBytes(Helpers.Png(dir, "1.png", 30, 40));
            files["/page2.png"] = File.ReadAllBytes(Helpers.Png(dir, "2.png", 50, 60));
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            address = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            server.Prefixes.Add(address);
            server.Start();
            new Thread(serve) { IsBackground = true }.Start();
        }

        void serve()
        {
            try
            {
                while (server.IsListening)
                {
                    HttpListenerContext context = server.GetContext();
                    Interlocked.Increment(ref requests);
                    byte[] data;
                    if (files.TryGetValue(context.Request.Url.AbsolutePath, out data))
                        context.Response.OutputStream.Write(data, 0, data.Length);
                    else
                        context.Response.StatusCode = 404;
                    context.Response.Close();
                }
            }
            catch (HttpListenerException) { }
            catch (ObjectDisposedException) { }
        }

        public void Dispose()
        {
            server.Close();
        }

        [Fact]
        public void BatchAppendsRemotePagesThatDownloadIntoTheCacheAndShow()
        {
            using (Form1 form = new Form1())
            using (BatchDialog dialog = new BatchDialog())
            {
                form.Show();
                ComicInfo comic = Helpers.Get<ComicInfo>(form, "comicInfo");
                dialog.ComicInfo = comic;
                dialog.Owner = form;
                Helpers.Get<TextBox>(dialog, "textBoxUrl").Text = address + "page{0}.png";
                Helpers.Get<NumericUpDown>(dialog, "numericLast").Value = 2;
                Helpers.Click(dialog, "buttonOK_Click");

                Assert.Equal(new[] { address + "page1.png", address + "page2.png" }, Enumerable.Range(0, comic.Count).Select(i => comic[i].URL));
                Helpers.WaitThumbnails(form);
                string cached = Path.Combine(ComicInfo.CachePath, ComicInfo.HashToString(new SHA256Managed().ComputeHash(files["/page2.png"])));
                Assert.Equal(files["/page2.png"], File.ReadAllBytes(cached));
                Helpers.Select(form, 1);
                Assert.Equal(60, Helpers.Get<PageEditor>(form, "pageEditor").Page.Height);
                Assert.Contains(" URL=\"" + address + "page1.png\"", comic.ToXml());
            }
        }

        [Fact]
        public void RemotePageWhoseContentDoesNotMatchItsHashIsNotShown()
        {
            string dir = Helpers.TempDir();
            string hash = ComicInfo.HashToString(new SHA256Managed().ComputeHash(File.ReadAllBytes(Helpers.Png(dir, "expected.png", 31, 41))));
            File.WriteAllText(Path.Combine(dir, "ComicInfo.xml"), "<ComicInfo><Pages><Page ImageHash=\"" + hash + "\" URL=\"" + address + "page2.png\" /></Pages></ComicInfo>");

            ComicInfo comic = new ComicInfo(new ReaderFolder(dir, "ComicInfo.xml"));
            // The preview thread starts the download; once the server is asked, the job exists.
            DateTime end = DateTime.Now.AddSeconds(20);
            while (requests == 0 && DateTime.Now < end)
                Thread.Sleep(20);
            while (!Downloader.Default.IsFailed(comic[0].Hash) && DateTime.Now < end)
                Thread.Sleep(20);

            Assert.True(Downloader.Default.IsFailed(comic[0].Hash));
            Assert.Null(comic.GetImage(0));
        }
    }
}
