/*
 * Resolves relative paths against a list of base directories, here the Unity persistent data path,
 * and wraps System.IO calls so that failures are mostly logged through Log.Error and returned as
 * false or null instead of thrown. Each operation joins a base directory, the platform separator
 * and the relative path, then walks the directories in order. Writers stop at the first directory
 * that accepts the write, while readers and OpenFileInt scan every directory and choose among the
 * copies that exist. OpenFile sends Create to CreateFile and other modes to OpenFileInt, and
 * FilePutContents and TryReadByte are built on it.
 */
using System;
using System.IO;
using UnityEngine;

namespace game
{
    public static class FS
    {
        /// <summary>
        /// Base directories searched in order; each public method appends the relative path to
        /// every entry with the platform separator, so "saves/a.dat" becomes persistentDataPath +
        /// "/saves/a.dat" where the separator is '/'.
        /// </summary>
        static string[] dirs = new string[] { Application.persistentDataPath };

        static string MakePath(params string[] components)
        {
            return Path.DirectorySeparatorChar + String.Join(String.Empty + Path.DirectorySeparatorChar, components);
        }

        /// <summary>
        /// Returns true at the first base directory that holds the file; a directory with that name
        /// does not count, because File.Exists is false for directories.
        /// </summary>
        public static bool FileExists(string path)
        {
            for (var i = 0; i < dirs.Length; i++)
            {
                string dir = dirs[i];
                var full_path = dir + Path.DirectorySeparatorChar + path;
                if (File.Exists(full_path)) { return true; }
            }

            return false;
        }

        /// <summary>
        /// Visits every base directory instead of stopping at the first match, so copies in all of
        /// them are removed; an error in one is logged and the loop goes on.
        /// </summary>
        public static void DeleteFile(string path)
        {
            for (var i = 0; i < dirs.Length; i++)
            {
                string dir = dirs[i];
                var full_path = dir + Path.DirectorySeparatorChar + path;
                try
                {
                    if (File.Exists(full_path))
                    {
                        File.Delete(full_path);
                    }
                }
                catch (Exception e)
                {
                    Log.Error("Can't delete file. Path: " + path + " full_path: " + full_path + " exception: " + e.ToString());
                }
            }
        }

        /// <summary>
        /// Create goes through CreateFile, which also makes missing parent folders; Open and Append
        /// go through OpenFileInt, which needs the file to exist already. A null return means
        /// nothing could be opened, and the caller owns and must dispose any stream returned.
        /// </summary>
        public static FileStream OpenFile(string path, FileMode mode)
        {
            if (mode == FileMode.Create)
            {
                return CreateFile(path);
            }

            return OpenFileInt(path, mode);
        }

        public static bool FilePutContents(string path, byte[] content)
        {
            try
            {
                using (var stream = OpenFile(path, FileMode.Create))
                {
                    // CreateFile returns null when no base directory could take the file; throwing
                    // sends that case to the catch below, so it is logged and reported as false
                    // like any other write error.
                    if (stream == null)
                    {
                        throw new Exception("Can't create file: " + path);
                    }

                    stream.Write(content, 0, content.Length);
                    stream.Close();
                }
            }
            catch (Exception e)
            {
                Log.Error("FilePutContents path: " + path + " exception: " + e.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns null both when no base directory has the file and when the chosen file cannot be
        /// read; each case is logged, so callers only need to test for null.
        /// </summary>
        public static byte[] ReadAllBytes(string path)
        {
            var mtime = new DateTime(0);
            string cache_path = null;
            for (var i = 0; i < dirs.Length; i++)
            {
                string dir = dirs[i];
                var full_path = dir + Path.DirectorySeparatorChar + path;
                if (!File.Exists(full_path)) { continue; }
                try
                {
                    var write_time = File.GetLastWriteTime(full_path);
                    if (DateTime.Compare(write_time, mtime) > 0)
                    {
                        cache_path = full_path;
                    }
                }
                catch (Exception e)
                {
                    Log.Error("Can't get modification time for file " + full_path + " exception: " + e.ToString());
                }
            }

            if (String.IsNullOrEmpty(cache_path))
            {
                Log.Error("Can't read file " + path);
                return null;
            }

            byte[] res = null;
            try
            {
                res = File.ReadAllBytes(cache_path);
            }
            catch (Exception e)
            {
                Log.Error("Can't read file: " + path + " real_path: " + cache_path + " exception: " + e.ToString());
            }
            return res;
        }

        /// <summary>
        /// Unlike DeleteFile, this stops at the first base directory where the write succeeds;
        /// errors from earlier directories are dropped silently and only total failure is logged.
        /// File.WriteAllText does not create parent folders, so they must exist first, for example
        /// through CreateDirectory.
        /// </summary>
        public static bool WriteAllText(string path, string text)
        {
            var written = false;
            for (var i = 0; i < dirs.Length; i++)
            {
                string dir = dirs[i];
                var full_path = dir + Path.DirectorySeparatorChar + path;
                try
                {
                    File.WriteAllText(full_path, text);
                    written = true;
                }
                catch (Exception)
                {
                    continue;
                }
                // Reached only after a successful write, ending the search.
                break;
            }

            if (!written)
            {
                Log.Error("Can't write all text to " + path);
            }

            return written;
        }

        /// <summary>
        /// Text counterpart of ReadAllBytes, with the same way of picking a directory and the same
        /// null result for a missing or unreadable file.
        /// </summary>
        public static string ReadAllText(string path)
        {
            var mtime = new DateTime(0);
            string cache_path = null;
            for (var i = 0; i < dirs.Length; i++)
            {
                string dir = dirs[i];
                var full_path = dir + Path.DirectorySeparatorChar + path;
                if (!File.Exists(full_path)) { continue; }
                try
                {
                    var write_time = File.GetLastWriteTime(full_path);
                    if (DateTime.Compare(write_time, mtime) > 0)
                    {
                        cache_path = full_path;
                    }
                }
                catch (Exception e)
                {
                    Log.Error("Can't get modification time for file " + full_path + " exception: " + e.ToString());
                }
            }

            if (String.IsNullOrEmpty(cache_path))
            {
                Log.Error("Can't read all text from file " + path);
                return null;
            }

            string res = null;
            try
            {
                res = File.ReadAllText(cache_path);
            }
            catch (Exception e)
            {
                Log.Error("Can't read all text from file: " + path + " real_path: " + cache_path + " exception: " + e.ToString());
            }
            return res;
        }

        /// <summary>
        /// Holds at most one open stream: when a later directory has a copy with a newer write
        /// time, the earlier stream is closed and replaced, so of copies written at 10:00 and 10:05
        /// the 10:05 one is returned. Open gives read-only access; Append opens for writing at the
        /// end.
        /// </summary>
        private static FileStream OpenFileInt(string path, FileMode mode)
        {
            // Find most current file
            var mtime = new DateTime(0);
            FileStream res = null;
            for (var i = 0; i < dirs.Length; i++)
            {
                string dir = dirs[i];
                var full_path = dir + Path.DirectorySeparatorChar + path;
                if (!File.Exists(full_path)) { continue; }
                try
                {
                    var write_time = File.GetLastWriteTime(full_path);
                    if (DateTime.Compare(write_time, mtime) > 0)
                    {
                        mtime = write_time;
                        FileStream fs = null;
                        if (mode == FileMode.Append)
                        {
                            fs = File.Open(full_path, FileMode.Append);
                        }
                        else if (mode == FileMode.Open)
                        {
                            fs = File.Open(full_path, FileMode.Open, FileAccess.Read);
                        }
                        // Only res reaches the caller, so the stream it held must be closed here
                        // or it would stay open.
                        if (res != null)
                        {
                            res.Close();
                        }
                        res = fs;
                    }
                }
                catch (Exception)
                {
                    // no-op
                }
            }

            // Null covers both a file found in no directory and open failures, which the catch
            // above drops without logging.
            if (res == null)
            {
                Log.Error("Failed to open file: " + path);
            }

            return res;
        }

        /// <summary>
        /// Missing parent folders are made first, because File.Open with FileMode.Create does not
        /// create them. A folder error ends the whole search with null, while a file error moves on
        /// to the next base directory. FileMode.Create truncates an existing file to zero length.
        /// </summary>
        private static FileStream CreateFile(string path)
        {
            for (var i = 0; i < dirs.Length; i++)
            {
                string dir = dirs[i];
                var full_path = dir + Path.DirectorySeparatorChar + path;
                var base_dir = Path.GetDirectoryName(full_path);
                try
                {
                    if (!Directory.Exists(base_dir))
                    {
                        Directory.CreateDirectory(base_dir);
                    }
                }
                catch (Exception e)
                {
                    Log.Error("Error creating directory: " + base_dir + " exception: " + e.ToString());
                    return null;
                }

                try
                {
                    var fs = File.Open(full_path, FileMode.Create);
                    return fs;
                }
                catch (Exception e)
                {
                    Log.Error("Error creating file: " + full_path + " exception: " + e.ToString());
                    continue;
                }
            }

            return null;
        }

        /// <summary>
        /// Succeeds if the folder already exists or was created in at least one base directory;
        /// unlike WriteAllText it visits all of them, so the folder is made in each one that allows
        /// it.
        /// </summary>
        public static bool CreateDirectory(string path)
        {
            bool result = false;
            bool exists = false;
            for (var i = 0; i < dirs.Length; i++)
            {
                string dir = dirs[i];
                var full_path = dir + Path.DirectorySeparatorChar + path;
                try
                {
                    if (!Directory.Exists(full_path))
                    {
                        Directory.CreateDirectory(full_path);
                        result = true;
                    }
                    else
                    {
                        exists = true;
                    }
                }
                catch (Exception)
                {
                    continue;
                }
            }

            if (!result && !exists)
            {
                Log.Error("Failed to create directory " + path);
            }

            return result || exists;
        }

        /// <summary>
        /// res stays 0 on every false return. Checking FileExists first keeps OpenFileInt from
        /// logging an error for a file that is simply absent.
        /// </summary>
        public static bool TryReadByte(string filename, out int res)
        {
            res = 0;
            if (!FileExists(filename))
            {
                return false;
            }

            using (var stream = OpenFile(filename, FileMode.Open))
            {
                if (stream == null)
                {
                    return false;
                }

                try
                {
                    // Stream.ReadByte returns -1 at end of stream, so an empty file still gives
                    // true with res set to -1.
                    res = stream.ReadByte();
                    return true;
                }
                catch (Exception e)
                {
                    Log.Error("ReadByte failed: " + e.ToString());
                }
            }

            return false;
        }
    }
}
