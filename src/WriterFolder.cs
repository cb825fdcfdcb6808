/*
 * Writes comic entries as files under one folder, with each key taken as a path relative to it.
 * Close has nothing to release.
 */
using System;
using System.IO;

namespace ComicsEditor {
	public class WriterFolder : IComicWriter {
		public readonly string FolderPath;

		public WriterFolder(string FolderPath) {
			this.FolderPath = FolderPath;
		}

		public void AddStream(string key, Stream stream) {
			string path = getFilePath(key);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			// OpenOrCreate keeps an existing file, so SetLength after the copy cuts off whatever
			// remains of longer old content.
			using (FileStream file = File.Open(path, FileMode.OpenOrCreate, FileAccess.Write, FileShare.Read)) {
				byte[] data = new byte[1 << 16];
				int read;
				while ((read = stream.Read(data, 0, data.Length)) > 0)
					file.Write(data, 0, read);
				file.SetLength(file.Position);
			}
		}

		public void Close() {
		}

		private string getFilePath(string key) {
			// The base path always ends in a separator, so a sibling folder such as Comics2 cannot
			// pass the prefix check for Comics.
			string basePath = Path.GetFullPath(FolderPath + Path.DirectorySeparatorChar);
			if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
				basePath += Path.DirectorySeparatorChar;
			string path = Path.GetFullPath(FolderPath + Path.DirectorySeparatorChar + key);
			// A key that resolves outside the folder, for example through "..", or to the folder
			// itself, throws IOException.
			if (!path.StartsWith(basePath, StringComparison.OrdinalIgnoreCase) || path.Length == basePath.Length)
				throw new IOException("Invalid entry name: " + key);
			return path;
		}
	}
}
