/*
 * Contracts for comic containers: a reader gives an XML info document and streams looked up by
 * key, with keys found by index; a writer adds keyed streams, then closes.
 */
using System.IO;
using SharpCompress.Readers;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Security.Cryptography;
using SharpCompress.Common;
using SharpCompress.Writers;

namespace ComicsEditor
{
    public interface IComicReader
    {
        XPathDocument GetInfo();
        Stream GetStream(string key);
        string GetKey(int index);
    }
    public interface IComicWriter
    {
        void AddStream(string key, Stream stream);
        void Close();
    }
}
