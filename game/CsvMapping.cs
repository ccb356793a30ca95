using System.Collections.Generic;
using UnityEngine;

namespace game
{
    /// <summary>
    /// A key to value table read from a two-column CSV text resource ("key,value" a line; blank
    /// lines and lines starting with '#' are skipped, values may be double-quoted).
    /// </summary>
    public class CsvMapping : Dictionary<string, string>
    {
        public CsvMapping(string res_file)
        {
            TextAsset res = Resources.Load(res_file) as TextAsset;
            Error.Verify(res != null, "No such resource file " + res_file);
            foreach (var raw in res.text.Split('\n'))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line[0] == '#')
                    continue;
                int comma = line.IndexOf(',');
                if (comma < 0)
                    continue;
                this[Unquote(line.Substring(0, comma))] = Unquote(line.Substring(comma + 1));
            }
        }

        static string Unquote(string s)
        {
            s = s.Trim();
            if (s.Length >= 2 && s[0] == '"' && s[s.Length - 1] == '"')
                s = s.Substring(1, s.Length - 2).Replace("\"\"", "\"");
            return s;
        }
    }
}
