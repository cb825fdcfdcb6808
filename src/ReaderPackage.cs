/*
 * Reads a comic packed in an archive that SharpCompress opens. It indexes every entry by name and
 * keeps, apart, the entries whose extension marks them as page images. GetInfo returns the
 * archive's ComicInfo.xml, or else builds a minimal one that lists the images in sorted order.
 * GetStream extracts an entry into the cache folder under the SHA-256 of its content and returns a
 * read stream on that file. GetKey maps a page index to its image name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SharpCompress.Archives;
using System.Xml;
using System.Xml.XPath;
using System.Security.Cryptography;

namespace ComicsEditor {
	public class ReaderPackage : IComicReader {
		public readonly string PackageName;
		IArchive archive;
		/// <summary>
		/// Names are compared ignoring case, and Add throws if two entry names differ only in case.
		/// </summary>
		SortedList<string, IArchiveEntry> files;
		/// <summary>
		/// The sorted order of these names is the page order, so index i is page i.
		/// </summary>
		SortedList<string, IArchiveEntry> images;
		static readonly object cacheLock = new object();

		public ReaderPackage(string PackageName) {
			this.PackageName = PackageName;
			this.archive = ArchiveFactory.Open(PackageName);
			files = new SortedList<string, IArchiveEntry>(StringComparer.CurrentCultureIgnoreCase);
			images = new SortedList<string, IArchiveEntry>(StringComparer.CurrentCultureIgnoreCase);
			foreach (IArchiveEntry entry in archive.Entries) {
				files.Add(entry.Key, entry);
				string extension = Path.GetExtension(entry.Key);
				int i;
				// The string comparison is ordinal and case-sensitive, so an extension counts only
				// if spelled exactly as in ComicInfo.Extensions.
				for (i = 0; i < ComicInfo.Extensions.Length && extension != ComicInfo.Extensions[i]; i++) ;
				if (i < ComicInfo.Extensions.Length)
					images.Add(entry.Key, entry);
			}
		}

		public XPathDocument GetInfo() {
			if (files.ContainsKey("ComicInfo.xml")) {
				MemoryStream stream = new MemoryStream();
				files["ComicInfo.xml"].WriteTo(stream);
				stream.Position = 0;
				// Whitespace-only text, as between two formatted runs of a text line, is kept.
				return new XPathDocument(XmlReader.Create(stream), XmlSpace.Preserve);
			}
			else {
				StringBuilder info = new StringBuilder();
				info.Append("<?xml version=\"1.0\"?>\n");
				info.Append("<ComicInfo>\n");
				// Each image gets one Page element, numbered from 0 in sorted name order, with its
				// entry size and its escaped name as Key.
				info.AppendFormat("<PageCount>{0}</PageCount>\n", images.Count);
				info.Append("<Pages>\n");
				for (int i = 0; i < images.Count; i++)
					info.AppendFormat("<Page Image=\"{0}\" ImageSize=\"{1}\" Key=\"{2}\" />\n",
						i, images.Values[i].Size, ComicInfo.XmlEncode(images.Keys[i]));
				info.Append("</Pages>\n");
				info.Append("</ComicInfo>\n");
				return new XPathDocument(new StringReader(info.ToString()));
			}
		}

		public Stream GetStream(string key) {
			// Every reader writes through the same temporary file in the cache, and the preview
			// threads (also one still finishing a closed comic) read entries while the page view
			// does, so one lock serves them all.
			lock (cacheLock) {
				string tempName = ComicInfo.CachePath + Path.DirectorySeparatorChar + "temp_package";
				HashAlgorithm hashAlgorithm = new SHA256Managed();
				// The entry is hashed as it is written, so once both streams close the hash
				// describes the full content.
				using (FileStream tempFile = File.Open(tempName, FileMode.Create, FileAccess.Write, FileShare.Read))
				using (CryptoStream hashFile = new CryptoStream(tempFile, hashAlgorithm, CryptoStreamMode.Write))
					files[key].WriteTo(hashFile);
				string name = ComicInfo.CachePath + Path.DirectorySeparatorChar + ComicInfo.HashToString(hashAlgorithm.Hash);
				// Identical content from any package maps to one cache file, so a repeat
				// extraction only deletes the temporary copy.
				if (!File.Exists(name))
					File.Move(tempName, name);
				else
					File.Delete(tempName);

				// ReadWrite sharing lets several readers hold the same cached file open at once.
				return File.Open(name, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
			}
		}

		public string GetKey(int index) {
			// An index past the last image gives null.
			if (index >= images.Count) return null;
			return images.Keys[index];
		}
	}
}
