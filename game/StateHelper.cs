/*
 * Serialises IMetaStruct data with MsgPack, either to Base64 strings or to AES-encrypted files
 * keyed by sekret. A file save writes a temporary file first and then swaps it into place, under
 * one shared lock. The async path runs the same save inside a thread-pool task and reports back
 * from Merge. The result of the latest save, sync or async, is kept in last_save_error.
 */
using UnityEngine;
using Object = System.Object;

namespace game
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.IO;
	using System.Runtime.InteropServices;

	public static class StateHelper
	{
		public delegate void AsyncSaveCb(StateError err);

		public static StateError last_save_error = StateError.OK;

		/// <summary>
		/// Exec does the blocking save. Merge logs the result, updates last_save_error and calls cb
		/// if one is set.
		/// </summary>
		public class FileWriterTask<T> : ThreadTask where T : IMetaStruct
		{
			public string sekret;
			public T data;
			public string file_path;
			public string file_path_tmp;
			public StateError error;
			public StateHelper.AsyncSaveCb cb;
			public string error_descr = string.Empty;

			public override void Exec()
			{
				error = StateHelper.SaveToFileTHS(data, file_path, file_path_tmp, sekret, ref error_descr);
			}
			public override void Merge()
			{
				if (error != StateError.OK)
				{
					Log.Error(error_descr);
				}
				Log.Info("Async saving to file: " + file_path + "(" + error + ")");
				last_save_error = error;
				if (cb != null)
				{
					cb(error);
				}
			}
		}

		private static Object SaveLock = new Object();

		public static MetaIoError LoadFromString<T>(ref T data, string str) where T : IMetaStruct
		{
			// Expects the Base64 that SaveToString produces; invalid Base64 throws from Convert
			// instead of returning a MetaIoError.
			MemoryStream mem = new MemoryStream(Convert.FromBase64String(str));
			mem.Position = 0;
			MsgPackDataReader rdr = new MsgPackDataReader(mem);
			return data.read(rdr);
		}

		public static MetaIoError SaveToString<T>(T data, out string str) where T : IMetaStruct
		{
			MemoryStream mem = new MemoryStream();
			MsgPackDataWriter wtr = new MsgPackDataWriter(mem);

			MetaIoError io_err = data.write(wtr);
			// On a write error, str is set to empty and the error is returned.
			if (io_err == MetaIoError.OK)
			{
				mem.Position = 0;
				str = System.Convert.ToBase64String(mem.ToArray());
			}
			else
				str = string.Empty;

			return io_err;
		}

		public static StateError SaveToFile<T>(T data, string file_path, string sekret) where T : IMetaStruct
		{
			// The random suffix gives each save its own temporary name, such as save.dat.~0.42.
			string file_path_tmp = file_path + ".~" + UnityEngine.Random.value;
			string err = string.Empty;
			var e = SaveToFileTHS(data, file_path, file_path_tmp, sekret, ref err);

			Log.Info("Saving to file: " + file_path + "(" + e + ")");

			last_save_error = e;
			return e;
		}

		public static StateError LoadFromFile<T>(ref T data, string file_path, string sekret) where T : IMetaStruct
		{
			StateError err = StateError.OK;

			try
			{
				// A missing file gives NO_FILE. Any exception thrown in this block, for example
				// while opening or decrypting, becomes IO_ERR.
				if (FS.FileExists(file_path))
				{
					Error.Verify(!string.IsNullOrEmpty(sekret), "Bad sekret");

					using (FileStream stream = FS.OpenFile(file_path, FileMode.Open))
					{
						if (stream == null) throw new Exception("Can't open file for read: " + file_path);

						using (MemoryStream mem = new MemoryStream())
						{
							AES.Decrypt(stream, (Stream)mem, sekret);
							mem.Position = 0;
							MsgPackDataReader rdr = new MsgPackDataReader(mem);
							MetaIoError ret = data.read(rdr);
							// A payload that decrypts but cannot be read gives DATA_ERR, not
							// IO_ERR.
							if (ret != MetaIoError.OK) err = StateError.DATA_ERR;
						}
					}
				}
				else err = StateError.NO_FILE;
			}
			catch (Exception)
			{
				err = StateError.IO_ERR;
			}
			finally
			{
				Log.Info("Loading from file: " + file_path + "(" + err + ")");
			}

			return err;
		}

		public static StateError SaveToFileTHS<T>(T data, string file_path, string file_path_tmp, string sekret, ref string err_descr) where T : IMetaStruct
		{
			// NOTE: don't remove lock! Since MetaIoError can happen - will stay locked
			Error.Verify(!string.IsNullOrEmpty(sekret));

			// One lock serialises all file saves, so the sync and async paths cannot swap the same
			// files at the same time.
			lock (SaveLock)
			{
				StateError err = StateError.OK;

				try
				{
					string dir = null;

					using (MemoryStream mem = new MemoryStream())
					{
						MsgPackDataWriter wtr = new MsgPackDataWriter(mem);
						MetaIoError io_err = data.write(wtr);

						if (io_err == MetaIoError.OK)
						{
							using (FileStream stream = FS.OpenFile(file_path_tmp, FileMode.Create))
							{
								if (stream == null) throw new Exception("Can't create file: " + file_path_tmp);

								// Records the directory FS.OpenFile resolved, so the File calls
								// below work on the same files. file_path and file_path_tmp are
								// treated as names relative to that directory.
								dir = Path.GetDirectoryName(stream.Name) + Path.DirectorySeparatorChar;

								mem.Position = 0;

								// When Encrypt returns 0, nothing was written: this counts as a
								// data error and the swap is skipped.
								if (AES.Encrypt(mem, stream, sekret) == 0)
								{
									err_descr = "Data error: empty data";
									err = StateError.DATA_ERR;
								}
							}
						}
						else
						{
							err_descr = "Data write error: " + io_err;
							err = StateError.DATA_ERR;
						}
					}

					if (err == StateError.OK)
					{
						// Swap order: delete any old backup, move the current file to the backup,
						// move the temporary file into its place, then delete the backup.
						string backup_path = dir + file_path_tmp + ".bak";

						if (File.Exists(backup_path))
							File.Delete(backup_path);

						if (File.Exists(dir + file_path))
							File.Move(dir + file_path, backup_path);

						File.Move(dir + file_path_tmp, dir + file_path);

						if (File.Exists(backup_path))
							File.Delete(backup_path);
					}
				}
				catch (Exception e)
				{
					err_descr = "IO write error: " + e.Message + " at \n" + e.StackTrace;

					// Only the low 16 bits of the HRESULT are compared. The two codes listed map
					// to IO_ERR_DISK_FULL, and anything else maps to IO_ERR.
					var hresult = Marshal.GetHRForException(e) & ((1 << 16) - 1);
					if ((hresult == 0x27) || (hresult == 0x70))
					{
						err = StateError.IO_ERR_DISK_FULL;
					}
					else
					{
						err = StateError.IO_ERR;
					}
				}

				return err;
			}
		}

		public static void SaveToFileAsync<T>(T data, string file_path, string sekret, AsyncSaveCb cb = null) where T : IMetaStruct
		{
			// Returns at once; the result arrives through cb and last_save_error after the task's
			// Merge runs.
			FileWriterTask<T> task = new FileWriterTask<T>();

			task.sekret = sekret;
			task.data = data;
			task.file_path = file_path;
			task.file_path_tmp = file_path + ".~" + UnityEngine.Random.value;
			task.cb = cb;

			ThreadPoolHelper.Queue(task);
		}
	}
}
