using System;
using System.IO;

namespace game
{
    /// <summary>
    /// Appends ServerStats records to a log file. rotate() closes the current file as a batch
    /// ready to send (also done when it reaches max_size); getFileForSend() gives the oldest batch,
    /// which the sender deletes once the server has it. Called from the writer and sender threads.
    /// </summary>
    public class EventsWriter
    {
        private readonly string file;
        private readonly long max_size;
        private long batches = 0;

        public EventsWriter(string file, long max_size)
        {
            this.file = file;
            this.max_size = max_size;
            var dir = Path.GetDirectoryName(file);
            if (!string.IsNullOrEmpty(dir))
                Directory.CreateDirectory(dir);
        }

        public void write(string data)
        {
            lock (this)
            {
                File.AppendAllText(file, data);
                if (new FileInfo(file).Length >= max_size)
                    rotate();
            }
        }

        public void rotate()
        {
            lock (this)
            {
                if (!File.Exists(file) || new FileInfo(file).Length == 0)
                    return;
                // Ticks plus a counter keep batch names unique and in write order.
                File.Move(file, file + "." + DateTime.UtcNow.Ticks.ToString("D20") + "." + (++batches).ToString("D6"));
            }
        }

        /// <summary>
        /// The oldest batch ready to send, or null when there is none.
        /// </summary>
        public string getFileForSend()
        {
            lock (this)
            {
                var dir = Path.GetDirectoryName(Path.GetFullPath(file));
                var batch_files = Directory.GetFiles(dir, Path.GetFileName(file) + ".*");
                if (batch_files.Length == 0)
                    return null;
                Array.Sort(batch_files, StringComparer.Ordinal);
                return batch_files[0];
            }
        }
    }
}
