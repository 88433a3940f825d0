// Stands in for WSE 3.0 (Microsoft.Web.Services3.Mime.BoyerMooreTable): the Boyer-Moore tables BMMatcher searches MIME
// boundaries with: the last index of each byte in the pattern (-1 when absent) and the good-suffix shift for a mismatch at
// each 1-based position.
namespace Microsoft.Web.Services3.Mime
{
    public class BoyerMooreTable
    {
        private readonly byte[] pattern;
        private readonly int[] skip = new int[256], patternShift;

        public BoyerMooreTable(byte[] pattern)
        {
            if (pattern == null) throw new System.ArgumentNullException("pattern");
            this.pattern = pattern;
            int m = pattern.Length;
            for (int c = 0; c < 256; c++) skip[c] = -1;
            for (int i = 0; i < m; i++) skip[pattern[i]] = i;
            patternShift = new int[m + 1];
            for (int j = 0; j <= m; j++)
            {
                int d = 1;
                while (d < m && !Fits(j, d)) d++;
                patternShift[j] = d;
            }
        }

        // Shifting by d keeps the matched suffix pattern[j..] in line and brings another byte under the mismatched one.
        private bool Fits(int j, int d)
        {
            for (int t = j; t < pattern.Length; t++) if (t - d >= 0 && pattern[t - d] != pattern[t]) return false;
            return j == 0 || j - 1 - d < 0 || pattern[j - 1 - d] != pattern[j - 1];
        }

        public byte[] GetPattern() { return pattern; }
        public int[] GetSkip() { return skip; }
        public int[] GetPatternShift() { return patternShift; }
    }
}
