/*
 * Matches text against wildcard patterns by turning them into anchored regular expressions, where
 * * matches any run of characters, ? exactly one, and everything else literally.
 */
using System;
using System.Text.RegularExpressions;

namespace WatcherService.Common
{
    /// <summary>
    /// A Wildcard RegEx class.  Use * for a wildcard.
    /// </summary>
    public class Wildcard : Regex
    {
        public Wildcard(string pattern) : base(WildcardToRegex(pattern)) { }

        public Wildcard(string pattern, RegexOptions options) : base(WildcardToRegex(pattern), options) { }

        public static string WildcardToRegex(string pattern)
        {
            return "^" + Regex.Escape(pattern).Replace("\\*", ".*").Replace("\\?", ".") + "$";
        }
    }
}
