/*
 * Holds one comic: its metadata, embedded fonts and page list, read from the reader's XML and
 * written back as XML or as a whole archive. Pages are queued for 100×150 thumbnails, which a
 * background thread builds through LoadImage and hands back to the caller through loadedPreviews
 * and GetNextPreview. LoadImage gets bytes from GetStream, which tries in order a local file, a
 * cache file named by hash, the reader's entry and a URL download. Loading an image also fills in
 * a page's size, SHA-256 hash and dimensions, which ToXml needs before it can write a page.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Xml.XPath;
using System.Threading;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Text;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace ComicsEditor
{
	public class ComicInfo
	{
		/// <summary>
		/// Stays null when the comic is built with the parameterless constructor.
		/// </summary>
		private IComicReader source;

		/// <summary>
		/// Only root elements whose names are listed here become Metadata; others, such as Pages,
		/// Fonts or the PageCount that ToXml writes, are skipped on load.
		/// </summary>
		public static string[] MetadataFields = new string[] {
			"Title",
			"Series",
			"Number",
			"Count",
			"Volume",
			"AlternateSeries",
			"AlternateNumber",
			"AlternateCount",
			"Summary",
			"Notes",
			"Year",
			"Month",
			"Writer",
			"Penciller",
			"Inker",
			"Colorist",
			"Letterer",
			"CoverArtist",
			"Editor",
			"Publisher",
			"Imprint",
			"Genre",
			"Web",
			"LanguageISO",
			"Format",
			"BlackAndWhite",
			"Manga",
			"ID",
			"Translation",
			"Version",
			"TranslationTitle",
			"Translator",
			"Tags",
			"Type"
		};
		public static string[] Extensions = new string[] {
			".jpg",
			".jpeg",
			".png",
			".gif",
			".bmp"
		};

		/// <summary>
		/// GetStream looks here for a file named by the page's hash as lowercase hex before asking
		/// the reader or downloading.
		/// </summary>
		public static string CachePath;

		/// <summary>
		/// Keyed by font name, so a second Font element with the same Name makes Add throw, and the
		/// constructor does not catch it.
		/// </summary>
		public SortedList<string, FontInfo> Fonts = new SortedList<string, FontInfo>();
		/// <summary>
		/// Keeps document order and allows repeated fields; ToXml writes them back in this order.
		/// </summary>
		public List<KeyValuePair<string, string>> Metadata = new List<KeyValuePair<string, string>>();
		private List<PageInfo> pages = new List<PageInfo>();

		private Thread threadPreview;
		/// <summary>
		/// Stop flag set by Close and checked by the worker each time it wakes.
		/// </summary>
		private bool signalPreview;
		/// <summary>
		/// Pages waiting for a thumbnail; once the worker runs, every access takes a lock on this
		/// queue.
		/// </summary>
		private Queue<PageInfo> queuePreview = new Queue<PageInfo>();
		/// <summary>
		/// Wakes the worker after pages are queued or after Close.
		/// </summary>
		private AutoResetEvent eventPreview = new AutoResetEvent(false);
		/// <summary>
		/// Pages whose thumbnail was just built, filled by LoadImage on the worker and drained by
		/// GetNextPreview.
		/// </summary>
		private Queue<PageInfo> loadedPreviews = new Queue<PageInfo>();

		/// <summary>
		/// An empty comic still builds thumbnails for the pages added to it.
		/// </summary>
		public ComicInfo()
		{
			StartPreviews();
		}

		public ComicInfo(IComicReader source)
		{
			this.source = source;
			int i;
			string s;
			XPathNodeIterator n;

			XPathDocument doc = source.GetInfo();

			n = doc.CreateNavigator().Select("/ComicInfo/*");
			while (n.MoveNext())
			{
				// Linear search: i stops at the matching field's index, or at Length when the name
				// is not listed.
				for (i = 0; i < MetadataFields.Length && n.Current.Name != MetadataFields[i]; i++) ;
				if (i < MetadataFields.Length)
				{
					Metadata.Add(new KeyValuePair<string, string>(n.Current.Name, n.Current.Value));
				}
			}

			// Replaces the shared static collection, so it holds only the fonts of the comic
			// loaded most recently.
			FontInfo.EmbeddedFonts = new PrivateFontCollection();
			n = doc.CreateNavigator().Select("/ComicInfo/Fonts/Font");
			while (n.MoveNext())
			{
				FontInfo fontInfo = new FontInfo(n.Current.GetAttribute("Name", ""));
				s = n.Current.GetAttribute("Key", "");
				if (s != "") fontInfo.Key = s;
				s = n.Current.GetAttribute("URL", "");
				if (s != "") fontInfo.URL = s;

				// A font that cannot be loaded loses its Key, which later makes ToXml look it up
				// among the installed system fonts.
				if (!LoadFont(fontInfo))
					fontInfo.Key = null;

				Fonts.Add(fontInfo.Name, fontInfo);
			}

			n = doc.CreateNavigator().Select("/ComicInfo/Pages/Page");
			while (n.MoveNext())
			{
				PageInfo pageInfo = new PageInfo();
				pageInfo.ComicInfo = this;
				pageInfo.Type = n.Current.GetAttribute("Type", "");

				s = n.Current.GetAttribute("DoublePage", "");
				// A value that does not parse leaves DoublePage false.
				if (s != "") bool.TryParse(s, out pageInfo.DoublePage);

				s = n.Current.GetAttribute("Date", "");
				pageInfo.Date = s;

				s = n.Current.GetAttribute("ImageSize", "");
				if (s != "") long.TryParse(s, out pageInfo.Size);

				s = n.Current.GetAttribute("ImageHash", "");
				// Only a 64-digit value is used, as 32 bytes of two hex digits each; any other
				// length leaves Hash null so LoadImage computes it. A non-hex digit makes
				// byte.Parse throw, which is not caught here.
				if (s.Length == 64)
				{
					pageInfo.Hash = new byte[32];
					for (i = 0; i < 32; i++)
						pageInfo.Hash[i] = byte.Parse(s.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber);
				}

				int w = -1, h = -1;
				s = n.Current.GetAttribute("ImageWidth", "");
				if (s != "") int.TryParse(s, out w);
				s = n.Current.GetAttribute("ImageHeight", "");
				if (s != "")int.TryParse(s, out h);
				// A Page is made from the stored size only when both values are positive;
				// otherwise LoadImage sets it from the image itself.
				if (w > 0 && h > 0)
					pageInfo.Page = new Page(w, h);

				s = n.Current.GetAttribute("Key", "");
				if (s != "") pageInfo.Key = s;
				s = n.Current.GetAttribute("URL", "");
				if (s != "") pageInfo.URL = s;

				if (pageInfo.Key == null && pageInfo.URL == null)
					pageInfo.Key = source.GetKey(pages.Count);

				XPathNodeIterator nFrames = n.Current.Select("Panels/Panel");
				Rectangle rect;
				while (nFrames.MoveNext())
				{
					try
					{
						rect = new Rectangle(
							Svg.ParseInt(nFrames.Current.GetAttribute("x", "")),
							Svg.ParseInt(nFrames.Current.GetAttribute("y", "")),
							Svg.ParseInt(nFrames.Current.GetAttribute("width", "")),
							Svg.ParseInt(nFrames.Current.GetAttribute("height", ""))
						);
						// A Frame needs the Page, so when the XML gave no size the image is read
						// now, without waiting for downloads. Any failure, including a bad number,
						// skips just this panel.
						if (pageInfo.Page == null) LoadImage(pageInfo, false);
						pageInfo.Frames.Add(new Frame(pageInfo.Page, rect, false));
					}
					catch { }
				}

				XPathNodeIterator nBalloons = n.Current.Select("Graphics/path");
				while (nBalloons.MoveNext())
				{
					try
					{
						if (pageInfo.Page == null) LoadImage(pageInfo, false);
						pageInfo.Balloons.Add(new Balloon(pageInfo.Page, Svg.ParsePath(nBalloons.Current.GetAttribute("d", "")), Svg.ParseFill(nBalloons.Current), Svg.ParseStroke(nBalloons.Current)));
					}
					catch { }
				}

				XPathNodeIterator nTexts = n.Current.Select("TextData/TextArea");
				while (nTexts.MoveNext())
				{
					try
					{
						if (pageInfo.Page == null) LoadImage(pageInfo, false);
						pageInfo.Texts.Add(new Text(pageInfo.Page, nTexts.Current));
					}
					catch { }
				}

				pages.Add(pageInfo);
				// No lock is needed yet, because the worker thread is started only after every
				// page is queued.
				queuePreview.Enqueue(pageInfo);
			}

			StartPreviews();
		}

		private void StartPreviews()
		{
			threadPreview = new Thread(LoadPreviews);
			// A background thread does not keep the process alive on exit.
			threadPreview.IsBackground = true;
			threadPreview.Start();
		}

		/// <summary>
		/// Raises the stop flag and wakes the thread, which ends once the pages already queued are
		/// done.
		/// </summary>
		public void Close()
		{
			signalPreview = true;
			eventPreview.Set();
		}

		public int Count { get { return pages.Count; } }
		public PageInfo this[int index] { get { return pages[index]; } }

		/// <summary>
		/// Reads the full image again on each call and returns null on failure; a page that exists
		/// only as a URL and is not yet downloaded also gives null.
		/// </summary>
		public Image GetImage(int index)
		{
			return LoadImage(pages[index], false);
		}

		public void AddPage(string FileName)
		{
			PageInfo pageInfo = new PageInfo();

			pageInfo.ComicInfo = this;
			pageInfo.Type = "";
			pageInfo.Date = "";

			if (FileName != null)
			{
				pageInfo.FileName = FileName;
				// SaveKey, the bare file name, becomes the page's entry name when the comic is
				// saved.
				pageInfo.SaveKey = Path.GetFileName(FileName);
			}

			pages.Add(pageInfo);

			// The lock keeps the worker from dequeuing while the page is added; Set wakes it if it
			// is waiting.
			lock (queuePreview)
			{
				queuePreview.Enqueue(pageInfo);
				eventPreview.Set();
			}
		}

		public void RemovePage(int index)
		{
			PageInfo pageInfo = pages[index];
			pages.RemoveAt(index);
			// Anyone still holding the removed object, such as the preview queue, then finds no
			// Key, SaveKey or URL on it.
			pageInfo.Key = null;
			pageInfo.SaveKey = null;
			pageInfo.URL = null;
		}

		public void SwapPages(int a, int b)
		{
			PageInfo pageInfo = pages[a];
			pages[a] = pages[b];
			pages[b] = pageInfo;
		}

		public void UpdatePreview(PageInfo pageInfo)
		{
			// Clearing Preview first is what makes the worker rebuild it, since LoadPreviews skips
			// pages that already have one.
			pageInfo.Preview = null;

			lock (queuePreview)
			{
				queuePreview.Enqueue(pageInfo);
				eventPreview.Set();
			}
		}

		/// <summary>
		/// Returns the index of one page whose thumbnail is ready, or -1 when none is waiting or
		/// the page is no longer in the list.
		/// </summary>
		public int GetNextPreview()
		{
			PageInfo pageInfo = null;
			lock (loadedPreviews)
				if (loadedPreviews.Count > 0)
					pageInfo = loadedPreviews.Dequeue();
			if (pageInfo != null)
				return pages.IndexOf(pageInfo);
			return -1;
		}

		/// <summary>
		/// Empties the queue, then sleeps until woken. If Close runs during a drain, the event is
		/// already set, so WaitOne returns at once and the loop ends on the flag.
		/// </summary>
		private void LoadPreviews()
		{
			while (!signalPreview)
			{
				PageInfo pageInfo;
				do
				{
					pageInfo = null;
					lock (queuePreview)
						if (queuePreview.Count > 0)
							pageInfo = queuePreview.Dequeue();

					if (pageInfo != null && pageInfo.Preview == null)
					{
						// Only what LoadImage fills in (Preview, Size, Hash, Page) is wanted here,
						// so the image itself is disposed.
						Image img = LoadImage(pageInfo, true);
						if (img != null) img.Dispose();
					}
				}
				while (pageInfo != null);

				eventPreview.WaitOne();
			}
		}

		private Stream GetStream(PageInfo pageInfo, bool wait)
		{
			// A cached file becomes the page's FileName, so later calls open it directly.
			if (pageInfo.FileName == null && pageInfo.Hash != null && File.Exists(CachePath + Path.DirectorySeparatorChar + HashToString(pageInfo.Hash)))
				pageInfo.FileName = CachePath + Path.DirectorySeparatorChar + HashToString(pageInfo.Hash);

			if (pageInfo.FileName != null)
				return File.Open(pageInfo.FileName, FileMode.Open, FileAccess.Read, FileShare.Read);
			
			if (pageInfo.Key != null)
			{
				// A reader failure falls through to the URL.
				try { return source.GetStream(pageInfo.Key); }
				catch { }
			}

			if (pageInfo.URL != null && pageInfo.URL != "")
			{
				// Without wait and without a known hash, the URL is not fetched at all.
				if (pageInfo.Hash == null)
					if (wait)
						pageInfo.Hash = Downloader.Default.Download(pageInfo.URL);

				if (pageInfo.Hash != null)
				{
					Downloader.Default.Download(pageInfo.URL, pageInfo.Hash);

					if (wait)
						while (!Downloader.Default.IsCompleted(pageInfo.Hash) && !Downloader.Default.IsFailed(pageInfo.Hash))
							Thread.Sleep(100);

					if (Downloader.Default.IsCompleted(pageInfo.Hash))
					{
						// The downloaded file is remembered as the page's FileName, so the next
						// call opens it directly.
						pageInfo.FileName = Downloader.Default.GetFile(pageInfo.Hash);
						return File.Open(pageInfo.FileName, FileMode.Open, FileAccess.Read, FileShare.Read);
					}
				}
			}

			// Returns null when no source gives a stream.
			return null;
		}

		private Image LoadImage(PageInfo pageInfo, bool wait)
		{
			try
			{
				// A null stream makes s.Length throw, which the catch turns into a null result.
				using (Stream s = GetStream(pageInfo, wait))
				{
					pageInfo.Size = s.Length;

					if (pageInfo.Hash == null)
					{
						HashAlgorithm sha = new SHA256Managed();
						pageInfo.Hash = sha.ComputeHash(s);
						// The hash read the stream to its end, so it is rewound before the copy.
						s.Position = 0;
					}

					// The image reads its stream for as long as it lives, so it gets a copy that
					// outlives the file.
					MemoryStream copy = new MemoryStream();
					s.CopyTo(copy);
					copy.Position = 0;
					Image img = Image.FromStream(copy);

					if (pageInfo.Preview == null)
					{
						// The image is scaled to fit 100×150 keeping its shape and centred on
						// white. For 800×600, 600·100 is not above 800·150, but 800·150 is above
						// 600·100, so h becomes 600·100/800 = 75 and it is drawn at (0, 37),
						// 100×75. For 400×1200, w becomes 50 and it is drawn at (25, 0), 50×150.
						Bitmap bmp = new Bitmap(100, 150);
						Graphics gfx = Graphics.FromImage(bmp);
						gfx.Clear(Color.White);
						gfx.InterpolationMode = InterpolationMode.HighQualityBicubic;
						int w = 100, h = 150;
						if (img.Height * w > img.Width * h) w = img.Width * h / img.Height;
						if (img.Width * h > img.Height * w) h = img.Height * w / img.Width;
						gfx.DrawImage(img, (100 - w) / 2, (150 - h) / 2, w, h);
						gfx.Dispose();
						pageInfo.Preview = bmp;

						// Locked because GetNextPreview dequeues from another thread.
						lock (loadedPreviews)
							loadedPreviews.Enqueue(pageInfo);
					}

					if (pageInfo.Page == null)
						pageInfo.Page = new Page(img.Width, img.Height);

					return img;
				}
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Returns false for a missing key or unreadable stream, which the constructor treats as a
		/// font not embedded. The font data stays pinned, since the collection reads it from there.
		/// </summary>
		private bool LoadFont(FontInfo fontInfo)
		{
			try
			{
				byte[] data;
				using (Stream s = source.GetStream(fontInfo.Key))
				{
					data = new byte[s.Length];
					s.Read(data, 0, data.Length);
				}
				FontInfo.EmbeddedFonts.AddMemoryFont(GCHandle.Alloc(data, GCHandleType.Pinned).AddrOfPinnedObject(), data.Length);
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Two lowercase hex digits per byte, so {0x0a, 0xff} gives "0aff", the form the
		/// constructor parses and cache file names use.
		/// </summary>
		public static string HashToString(byte[] hash)
		{
			StringBuilder hashString = new StringBuilder();
			for (int j = 0; j < hash.Length; j++) hashString.AppendFormat("{0:x2}", hash[j]);
			return hashString.ToString();
		}

		public static string XmlEncode(string text)
		{
			// The ampersand is replaced first, so the entities added by the later replacements are
			// not escaped again.
			return text.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;").Replace(">", "&gt;");
		}

		public string ToXml()
		{
			foreach (FontInfo fontInfo in Fonts.Values)
			{
				// A font without a Key is looked up among the installed fonts by its name plus "
				// (TrueType)"; a relative file name is taken from the Windows Fonts folder, and
				// the font gets the key "fonts/" plus its file name, which Save then copies into
				// the archive.
				if (fontInfo.Key == null)
				{
					RegistryKey k = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Fonts");
					string fileName = (string)k.GetValue(fontInfo.Name + " (TrueType)");
					k.Close();
					if (fileName != null)
					{
						if (!Path.IsPathRooted(fileName))
							fileName = Environment.GetEnvironmentVariable("windir") + Path.DirectorySeparatorChar + "Fonts" + Path.DirectorySeparatorChar + fileName;
						string key = "fonts/" + Path.GetFileName(fileName);
						fontInfo.FileName = fileName;
						fontInfo.Key = key;
					}
				}
			}

			StringBuilder sb = new StringBuilder();

			sb.Append("<?xml version=\"1.0\"?>\n");
			sb.Append("<ComicInfo>\n");

			foreach (KeyValuePair<string, string> field in Metadata)
				sb.AppendFormat("<{0}>{1}</{0}>\n", field.Key, XmlEncode(field.Value));

			sb.AppendFormat("<PageCount>{0}</PageCount>\n", pages.Count);

			if (Fonts.Count > 0)
			{
				sb.Append("<Fonts>\n");
				foreach (FontInfo fontInfo in Fonts.Values)
				{
					sb.AppendFormat("<Font Name=\"{0}\"", XmlEncode(fontInfo.Name));
					if (fontInfo.Key != null)
						sb.AppendFormat(" Key=\"{0}\"", XmlEncode(fontInfo.Key));
					if (fontInfo.URL != null)
						sb.AppendFormat(" URL=\"{0}\"", XmlEncode(fontInfo.URL));
					sb.Append(" />\n");
				}
				sb.Append("</Fonts>\n");
			}

			sb.Append("<Pages>\n");
			for (int i = 0; i < pages.Count; i++)
			{
				// GetImage is called for the size, hash and dimensions it fills in before they are
				// written.
				if (pages[i].Size == 0 || pages[i].Hash == null || pages[i].Page == null) GetImage(i);

				// The Image attribute is the page's position in the list.
				sb.AppendFormat("<Page Image=\"{0}\"", i);
				if (pages[i].Size != 0)
					sb.AppendFormat(" ImageSize=\"{0}\"", pages[i].Size);
				if (pages[i].Page != null)
					sb.AppendFormat(" ImageWidth=\"{0}\" ImageHeight=\"{1}\"", pages[i].Page.Width, pages[i].Page.Height);
				if (pages[i].Hash != null)
				{
					sb.Append(" ImageHash=\"");
					for (int j = 0; j < pages[i].Hash.Length; j++)
						sb.AppendFormat("{0:x2}", pages[i].Hash[j]);
					sb.Append("\"");
				}

				// An empty SaveKey leaves out the Key attribute; a null SaveKey falls back to the
				// reader's Key, the same choice Save makes for entry names.
				if (pages[i].SaveKey != "")
				{
					if (pages[i].SaveKey != null)
						sb.AppendFormat(" Key=\"{0}\"", XmlEncode(pages[i].SaveKey));
					else if (pages[i].Key != null)
						sb.AppendFormat(" Key=\"{0}\"", XmlEncode(pages[i].Key));
				}

				if (pages[i].URL != null && pages[i].URL != "")
					sb.AppendFormat(" URL=\"{0}\"", XmlEncode(pages[i].URL));

				if (pages[i].Type != "")
					sb.AppendFormat(" Type=\"{0}\"", XmlEncode(pages[i].Type));

				if (pages[i].DoublePage)
					sb.Append(" DoublePage=\"true\"");

				if (pages[i].Date != "")
					sb.AppendFormat(" Date=\"{0}\"", XmlEncode(pages[i].Date));

				sb.Append(">\n");

				// Section and element names match the paths the constructor selects when reading
				// pages back.
				if (pages[i].Frames.Count > 0)
				{
					sb.Append("<Panels>\n");
					foreach (Frame panel in pages[i].Frames)
					{
						sb.AppendFormat("<Panel x=\"{0}\" y=\"{1}\" width=\"{2}\" height=\"{3}\" />\n", panel.Rectangle.X, panel.Rectangle.Y, panel.Rectangle.Width, panel.Rectangle.Height);
					}
					sb.Append("</Panels>\n");
				}

				if (pages[i].Balloons.Count > 0)
				{
					sb.Append("<Graphics>\n");
					foreach (Balloon balloon in pages[i].Balloons)
					{
						sb.Append(balloon.ToXml());
					}
					sb.Append("</Graphics>\n");
				}

				if (pages[i].Texts.Count > 0)
				{
					sb.Append("<TextData>\n");
					foreach (Text text in pages[i].Texts)
					{
						sb.Append(text.ToXml());
					}
					sb.Append("</TextData>\n");
				}

				sb.Append("</Page>\n");
			}
			sb.Append("</Pages>\n");

			sb.Append("</ComicInfo>\n");

			return sb.ToString();
		}

		/// <summary>
		/// Writes only the XML, not the images or fonts.
		/// </summary>
		public void SaveInfo(string FileName)
		{
			string xml = ToXml();
			using (StreamWriter file = File.CreateText(FileName))
				file.Write(xml);
		}

		public void Save(IComicWriter writer)
		{
			// ToXml runs first, and it is what assigns the Keys and FileNames of installed fonts
			// that the font loop below copies.
			writer.AddStream("ComicInfo.xml", new MemoryStream(Encoding.UTF8.GetBytes(ToXml())));

			foreach (FontInfo fontInfo in Fonts.Values)
			{
				if (fontInfo.Key != null)
				{
					if (fontInfo.FileName != null)
					{
						// Fonts with a file on disk are read from it; others are copied from the
						// reader, and a failure there skips the font.
						using (FileStream s = File.Open(fontInfo.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
							writer.AddStream(fontInfo.Key, s);
					}
					else
					{
						try
						{
							using (Stream si = source.GetStream(fontInfo.Key))
								writer.AddStream(fontInfo.Key, si);
						}
						catch { }
					}
				}
			}

			foreach (PageInfo pageInfo in pages)
			{
				// Pages with no entry name are left out of the archive.
				string k = (pageInfo.SaveKey != null ? pageInfo.SaveKey : pageInfo.Key);
				if (k != null && k != "")
				{
					if (pageInfo.FileName != null)
					{
						using (FileStream s = File.Open(pageInfo.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
							writer.AddStream(k, s);
					}
					else
					{
						// Waits for downloads, so URL-only pages are fetched before writing; a
						// page with no stream is skipped.
						using (Stream si = GetStream(pageInfo, true))
							if (si != null)
								writer.AddStream(k, si);
					}
				}
			}

			// The writer is closed here, so it cannot be used after Save.
			writer.Close();
		}
	}
}
