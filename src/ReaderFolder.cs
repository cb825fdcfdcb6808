/*
 * Reads a comic from a plain folder. The constructor indexes the files whose names end in one of
 * ComicInfo.Extensions, keyed by file name. The other methods serve the info document, file
 * streams and index-to-key lookups from that index.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using System.Collections.Generic;

namespace ComicsEditor
{
    public class ReaderFolder : IComicReader
    {
        public readonly string FolderPath;
        private string infoName;

        /// <summary>
        /// Sorted by the list's default string comparison, so "page10" comes before "page2". A
        /// file's position here is also its page number in the built manifest.
        /// </summary>
        private System.Collections.Generic.SortedList<string, FileInfo> files;
        
        public ReaderFolder(string FolderPath, string infoName)
        {
            this.FolderPath = FolderPath;
            this.infoName = infoName;
            this.files = new SortedList<string, FileInfo>();

            DirectoryInfo dir = new DirectoryInfo(FolderPath);
            
            foreach (string ext in ComicInfo.Extensions)
                foreach(FileInfo f in dir.GetFiles("*"+ext))
                    files.Add ( f.Name, f );

        }

        public XPathDocument GetInfo()
        {
            // Whitespace-only text, as between two formatted runs of a text line, is kept.
            if (File.Exists(FolderPath +Path.DirectorySeparatorChar + infoName))
                return new XPathDocument(FolderPath + Path.DirectorySeparatorChar + infoName, XmlSpace.Preserve);
            
            // Without an info file, a manifest is built with one page per indexed file in sorted
            // order. Each page gets its position, its length in bytes and its XML-encoded name as
            // key.
            StringBuilder manifest = new StringBuilder();
            manifest.Append("<?xml version=\"1.0\"?>\n");
            manifest.Append("<ComicInfo>\n");
            manifest.AppendFormat("<PageCount>{0}</PageCount>\n", files.Count);
            manifest.Append("<Pages>\n");
            for (int i = 0; i < files.Count; i++)
                manifest.AppendFormat ("<Page Image=\"{0}\" ImageSize=\"{1}\" Key=\"{2}\" />\n", 
                    i, 
                    files.Values[i].Length, 
                    ComicInfo.XmlEncode (files.Keys[i]));

            manifest.Append("</Pages>\n");
            manifest.Append("</ComicInfo>\n");

            return new XPathDocument(new StringReader(manifest.ToString()));
        }

        public Stream GetStream(string key)
        {
            return File.Open(FolderPath + Path.DirectorySeparatorChar + key, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
        }

        public string GetKey(int index)
        {
            // An index past the end gives null; a negative index makes the key list throw.
            if (index >= files.Count) return null;
            return files.Keys[index];
        }
    }
}
