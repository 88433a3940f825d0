using System.Text.RegularExpressions;

namespace BrimeTra
{
    // Matches a value against a license pattern where '*' stands for any run of characters and '?' for one (case-insensitive).
    internal static class PatternMatcher
    {
        internal static bool VerifyWildcard(string value, string pattern)
        {
            string regex = "^" + Regex.Escape(pattern).Replace(@"\*", ".*").Replace(@"\?", ".") + "$";
            return Regex.IsMatch(value ?? string.Empty, regex, RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }
    }

    // Transmitter5's name for the same match.
    internal static class ValueMatcher
    {
        internal static bool IsMatch(string value, string pattern) => PatternMatcher.VerifyWildcard(value, pattern);
    }
}
