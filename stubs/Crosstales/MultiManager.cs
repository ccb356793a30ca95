// Stands in for Crosstales' Bad Word Filter (Crosstales.BadWord): the bad-word manager masks the
// words of a small list of its own with '*', case-insensitively and as whole words.
using System;
using System.Text.RegularExpressions;

namespace Crosstales.BadWord
{
    [Flags]
    public enum ManagerMask
    {
        None = 0,
        BadWord = 1,
        Domain = 2,
        Capitalization = 4,
        Punctuation = 8,
        All = BadWord | Domain | Capitalization | Punctuation
    }

    public static class MultiManager
    {
        static readonly Regex bad_words = new Regex(
            @"\b(fuck\w*|shit\w*|bitch\w*|cunt\w*|asshole\w*|bastard\w*|dick|dickhead|whore\w*|slut\w*|nigg\w*|fag|faggot\w*)\b",
            RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

        public static string ReplaceAll(string text, ManagerMask mask = ManagerMask.All)
        {
            if (string.IsNullOrEmpty(text) || (mask & ManagerMask.BadWord) == 0)
                return text;
            return bad_words.Replace(text, m => new string('*', m.Length));
        }
    }
}
