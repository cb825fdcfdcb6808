/*
 * Writes named streams as Deflate entries into a new zip file, overwriting any existing file and
 * allowing readers while it is open. Close must be called to finish the file.
 */
using System.IO;
using ComicsEditor;
using SharpCompress.Common;
using SharpCompress.Writers.Zip;

namespace ComicsEditor
{
	public class WriterPackage : IComicWriter
	{
		#region Поля

		public readonly string PackageName;
		private FileStream fileStream;
		private ZipWriter writer;
		#endregion Поля

		#region Методы "жизненного цикла"

		public WriterPackage(string PackageName)
		{
			this.PackageName = PackageName;
			this.fileStream = File.Open(PackageName, FileMode.Create, FileAccess.Write, FileShare.Read);
			this.writer = new ZipWriter(this.fileStream, new ZipWriterOptions(CompressionType.Deflate));
		}

		#endregion Методы "жизненного цикла"

		#region Реализация IComicWriter
		public void AddStream(string key, Stream stream)
		{
			// Each call adds one entry named key, with no modification time.
			this.writer.Write(key, stream, (System.DateTime?)null);
		}

		public void Close()
		{
			// The writer is disposed first because it writes the archive's closing records into
			// the stream.
			this.writer.Dispose();
			this.fileStream.Close();
		}
		#endregion
	}
}
