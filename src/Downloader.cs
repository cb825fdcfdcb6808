/*
 * Fetches files into a cache directory, each stored under the text form of its SHA-256 hash.
 * Download(Url, Hash) registers one job per hash and queues it unless a matching file is already
 * cached; a background thread started by the constructor takes jobs off the queue, writes each to
 * its cache file, checks the hash and re-queues failures while retries remain. Callers poll
 * IsCompleted or IsFailed and read GetFile by hash, which works only for a hash already passed to
 * Download, since the Jobs indexer throws otherwise. Download(Url) instead fetches at once and
 * returns the hash it computed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Security.Cryptography;

namespace ComicsEditor
{
    public class Downloader
    {
        /// <summary>
        /// Complete is set only by a verified download or a matching cached file; Retries counts
        /// the attempts left, and zero marks the job as failed.
        /// </summary>
        private class DownloadJob
        {
            public string Url;
            public byte[] Hash;
            public string FileName;
            public bool Complete;
            public int Retries = 3;
            public DownloadJob(string Url, byte[] Hash, string FileName)
            {
                this.Url = Url;
                this.Hash = Hash;
                this.FileName = FileName;
            }
        }

        public static Downloader Default;
        Thread threadDownloader;
        bool signalThreadQuit;
        /// <summary>
        /// Keyed by ComicInfo.HashToString of the hash, so a second Download call for the same hash
        /// reuses the existing job.
        /// </summary>
        Dictionary<string, DownloadJob> Jobs = new Dictionary<string,DownloadJob>();
        Queue<DownloadJob> queue = new Queue<DownloadJob>();
        /// <summary>
        /// Wakes the worker when it is waiting on an empty queue; a Set made while the worker is
        /// busy stays signaled, so the next WaitOne returns at once and the queue is checked again.
        /// </summary>
        AutoResetEvent queueUpdate = new AutoResetEvent(false);

        public Downloader()
        {
            threadDownloader = new Thread(DownloadMain);
            // A background thread does not keep the process running once the foreground threads
            // end.
            threadDownloader.IsBackground = true;
            threadDownloader.Start();
        }
        public void Download(string Url, byte[] Hash)
        {
            string key = ComicInfo.HashToString(Hash);
            DownloadJob j;
            if (Jobs.ContainsKey(key))
            {
                j = Jobs[key];
                // The same hash with the same URL changes nothing. A job that is neither complete
                // nor failed is still queued or being fetched, so it is not enqueued twice; its
                // next attempt uses the new URL.
                if (j.Url != Url)
                {
                    lock (queue)
                    {
                        j.Url = Url;
                        if (j.Complete || j.Retries == 0)
                        {
                            queue.Enqueue(j);
                            queueUpdate.Set();
                        }
                        // Reset so that a job that was complete or had failed gets three fresh
                        // attempts.
                        j.Complete = false;
                        j.Retries = 3;
                    }
                }
            }
            else
            {
                if (!Directory.Exists(ComicInfo.CachePath)) Directory.CreateDirectory(ComicInfo.CachePath);
                j = new DownloadJob(Url, Hash, ComicInfo.CachePath + Path.DirectorySeparatorChar + key);
                // A file already in the cache with a matching hash counts as complete and is not
                // downloaded again. The job is listed only once that check is done, so a file that
                // cannot be read leaves no job that is never queued.
                if (File.Exists(j.FileName))
                {
                    using (FileStream f = File.Open(j.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        j.Complete = CheckStream(f, Hash);
                    }
                }
                Jobs.Add(key, j);
                if (!j.Complete)
                {
                    lock (queue) { queue.Enqueue(j); }
                    queueUpdate.Set();
                }
            }
        }
        /// <summary>
        /// Returns the cache path even while the download is still pending.
        /// </summary>
        public string GetFile(byte[] Hash)
        {
            return Jobs[ComicInfo.HashToString(Hash)].FileName;
        }
        public bool IsCompleted(byte[] Hash)
        {
            return Jobs[ComicInfo.HashToString(Hash)].Complete;
        }
        public bool IsFailed(byte[] Hash)
        {
            return Jobs[ComicInfo.HashToString(Hash)].Retries == 0;
        }
        /// <summary>
        /// Runs on the calling thread, writing to a fixed temp name in CachePath, and returns null
        /// on any exception, including a missing cache directory. The file is then named by its
        /// hash; if a file with that name already exists, the temp copy is deleted instead.
        /// </summary>
        public byte[] Download(string Url)
        {
            try
            {
                string fileName = ComicInfo.CachePath + Path.DirectorySeparatorChar + "temp";
                byte[] hash;
                using (FileStream f = File.Open(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.Read))
                {
                    DownloadToStream(Url, f);
                    f.Position = 0;
                    HashAlgorithm hasher = new SHA256Managed();
                    hash = hasher.ComputeHash(f);
                }
                {
                    string realName = ComicInfo.CachePath + Path.DirectorySeparatorChar + ComicInfo.HashToString(hash);
                    if (File.Exists(realName))
                    {
                        File.Delete(fileName);
                    }
                    else
                    {
                        File.Move(fileName, realName);
                    }
                    return hash;
                }
            }
            catch { return null; }
        }
        /// <summary>
        /// Hashes from the stream's current position to its end, then compares byte by byte and
        /// stops at the first mismatch; true only if all newHash bytes match.
        /// </summary>
        private bool CheckStream(Stream stream, byte[] Hash)
        {
            HashAlgorithm hasher = new SHA256Managed();
            byte[] newHash = hasher.ComputeHash(stream);
            int i;
            for (i = 0; i < newHash.Length && Hash[i] == newHash[i]; i++) { }
            return i >= newHash.Length;
        }
        private void DownloadMain()
        {
            while (true)
            {
                DownloadJob j = null;
                lock (queue)
                {
                    // Only the dequeue runs under the lock; the download itself runs outside it,
                    // so Download calls are not blocked meanwhile.
                    if (queue.Count > 0) j = queue.Dequeue();
                }
                if (j != null)
                {
                    FileStream f = null;
                    try
                    {
                        // FileMode.Create truncates any partial file left by an earlier attempt. A
                        // file that cannot be opened counts as a failed attempt.
                        f = File.Open(j.FileName, FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
                        DownloadToStream(j.Url, f);
                        f.Position = 0;
                        // A hash mismatch is thrown into the catch so it counts as a failed
                        // attempt, just like a network error.
                        if (!CheckStream(f, j.Hash)) throw new Exception();
                        j.Complete = true;
                    } catch
                    {
                        // Nothing that failed its hash stays under the hash's name, where
                        // ComicInfo would take it for the page.
                        if (f != null) f.SetLength(0);
                        lock (queue)
                        {
                            // With Retries starting at 3: a failure leaves 2 and re-queues, the
                            // next leaves 1 and re-queues, and a third leaves 0, so the job is
                            // dropped and IsFailed turns true.
                            j.Retries--;
                            if (j.Retries > 0)
                            {
                                queue.Enqueue(j);
                                queueUpdate.Set();
                            }
                        }
                    }
                    finally
                    {
                        if (f != null) f.Close();
                    }
                }
                else
                {
                    // The worker waits only when the queue is empty; a Set from Download wakes it.
                    queueUpdate.WaitOne();
                }
                // Checked after each job or wake-up, so the loop ends only at one of those points.
                if (signalThreadQuit) break;
            }
        }
        /// <summary>
        /// Copies the response in 64 KB chunks; WebRequest.Create picks the handler from the URL
        /// scheme, and any error reaches the caller.
        /// </summary>
        private void DownloadToStream(string Url, Stream targetStream)
        {
            WebRequest request = WebRequest.Create(Url);
            request.Proxy = WebRequest.DefaultWebProxy;
            using (WebResponse response = request.GetResponse())
            using (Stream dataStream = response.GetResponseStream())
            {
                byte[] buffer = new byte[64 * 1024];
                int count;
                while ((count = dataStream.Read(buffer, 0, buffer.Length)) != 0)
                {
                    targetStream.Write(buffer, 0, count);
                }
            }
        }
    }
}
