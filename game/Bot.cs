/*
 * Appends plain-text bot run events and error reports to two log files under Settings.BOT_LOG_DIR.
 * The public methods build one message each and pass it to a shared writer that prefixes a
 * timestamp. That writer creates the directory if needed and sends any IO exception to Log.Error
 * instead of throwing.
 */
using System;
using System.IO;

namespace game {

public static class Bot {
    public static void StartTutorial(uint player_id)
    {
    	_writeLog("start tut id: "+ player_id);
    }

    public static void EndTutorial(uint player_id)
    {
    	_writeLog("end tut id: "+ player_id);
    }

    public static void Warning(uint player_id)
    {
    	_writeLog("Warning id: "+ player_id);
    }

    public static void FinishGame(uint player_id)
    {
    	_writeLog("finish game id: "+ player_id);
    }

    public static void StartLocation(uint player_id, string name)
    {
    	_writeLog("start location "+ name + " id: "+ player_id);
    }

    /// <summary>
    /// Keeps only the last 1000 characters of history. Example: a 1500-character history is cut
    /// from index 500; shorter text is kept whole.
    /// </summary>
    public static void AddError(string history, string stack)
    {
    	long l = history.Length - 1000<= 0 ? 0 : history.Length - 1000;
    	history = history.Substring((int)l);

    	_writeError(history, stack);
    }

    private static string log_filename = "stat.log";
    private static string err_filename = "error.log";

    private static void _writeLog(string log)
    {
    	string text = log + "\n";
    	_log(log_filename, text);
    }

    private static void _writeError(string history, string stack)
    {
    	string text = "====================\n";
    	text += "Stack: " + stack + "\nHistory: "+history;
    	_log(err_filename, text);
    }

	/// <summary>
	/// Prefixes the local time in yy-MM-dd, HH:mm:ss form, creates the log directory if it is
	/// missing, and appends the text.
	/// </summary>
	private static void _log(string filename, string text)
	{
		string path = Settings.BOT_LOG_DIR + "/" + filename;
		text = System.DateTime.Now.ToString("yy-MM-dd, HH:mm:ss ") + text;

		try
		{
			if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(path)))
			{
				System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
			}
			File.AppendAllText(path, text);
		}
		catch (Exception e)
		{
			Log.Error(e.Message);
		}
	}

}

}
